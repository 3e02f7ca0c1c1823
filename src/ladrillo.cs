/*
 * Brick carried by the claw. Once it has moved off its start on both axes it gets gravity.
 * Touching a Ladrillo_Drop slot snaps it there, locks it, opens the claw and reports to
 * Manager_muro_lector whether its id matches the slot's. A floor collision sends it back to its
 * start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ladrillo : MonoBehaviour
{


    Rigidbody2D m_Rigidbody;

    [SerializeField] Script_Garra garra;
    [SerializeField] Manager_muro_lector _manager;

    public Sprite imagenCorrecta;
    public Sprite imagenIncorrecta;
    public Sprite imagneOriginal;

    public int id;
    public Vector2 _posiicionOriginal;
    public bool ban;
    public bool band2;


    // Use this for initialization
    void Start ()
    {
        m_Rigidbody = gameObject.GetComponent<Rigidbody2D>();
        // World position, also used by Manager_muro_lector.resetAll and by the floor collision.
        _posiicionOriginal = transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Both coordinates must differ, so a brick moved along only one axis stays without
        // gravity.
        if (transform.position.x != _posiicionOriginal.x) {
            if (transform.position.y != _posiicionOriginal.y)
            {
                
                m_Rigidbody.gravityScale = 5f;
                m_Rigidbody.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }

        // Runs after the gravity block, so a placed brick stays frozen even though it is away from
        // its start.
        if(ban == true)
        {
            m_Rigidbody.gravityScale = 0;
            m_Rigidbody.constraints = RigidbodyConstraints2D.FreezeAll;
        }
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Ladrillo_Drop")
        {
            ban = true;
            print(other.name);
            garra.clawsOpen = true;
            gameObject.transform.position = other.gameObject.transform.position;
            // Turning off both colliders keeps this brick and this slot from triggering again.
            gameObject.GetComponent<Collider2D>().enabled = false;
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            m_Rigidbody.constraints = RigidbodyConstraints2D.FreezeAll;
            transform.GetChild(0).gameObject.active = false;
            m_Rigidbody.gravityScale = 0;
            if (id == other.gameObject.GetComponent<drops>().id)
            {
                
                gameObject.GetComponent<Image>().sprite = imagenCorrecta;
                _manager.calificar(true, this.gameObject);
            }
            else
            {
                gameObject.GetComponent<Image>().sprite = imagenIncorrecta;
                _manager.calificar(false, this.gameObject);
            }
        }
        
       
       
    }
    /// <summary>
    /// An overlapping Piso trigger holds gravity at zero; a Piso collision instead returns the
    /// brick to its start.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Piso")
        {

            print("entre if  saty");
            m_Rigidbody.gravityScale = 0;
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Piso")
        {
            transform.position = _posiicionOriginal;
        }
    }
}
