/*
 * Controls a 2D character. Each physics step sets horizontal velocity, facing and the run
 * animation from the SimpleInput axis, then clamps x to ±bounds. Jumps come from Space or jump()
 * while grounded, and Ground collisions allow jumping again. An "Orc" contact vibrates the device
 * and plays a hit animation, and an active "palabra" is graded through
 * ControllerManager.calificarPalabra.
 */
using UnityEngine;
using Recursos.TORVARA.MODULO_2.AI_TORVARA4_MOD2_SALTOS_OJO.Scripts;

public class Ninja : MonoBehaviour
{
    private Rigidbody2D myBody;

    private Animator anim;
    private bool grounded;
    private bool isJump;
    private bool run;

    private Vector2 positionOrigial;
    public float speed = 6.0f;

    public float jumpForce = 500f;

    public float bounds = 30.8f;

    [SerializeField]
    private ControllerManager _controllerManager;
    // Use this for initialization
    void Start()
    {  
        myBody = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        positionOrigial = new Vector2(transform.position.x, transform.position.y);
    }
    public string horizontalAxis = "Horizontal";

    public void FixedUpdate()
    {
        Movement();
        // Clamps only x, to the range -bounds..bounds (±30.8 by default); y and z stay under
        // physics.
        transform.position = new Vector3(
            Mathf.Clamp(transform.position.x, -bounds, bounds), 
            transform.position.y,
            transform.position.z);
    }

    public void Movement()
    {
        float hor = Input.GetAxisRaw("Horizontal");
        // The SimpleInput value overwrites the raw Input reading, so only SimpleInput sets
        // direction.
        hor = SimpleInput.GetAxis(horizontalAxis);
        Debug.Log(hor);

        // Velocity scales with the axis: hor 0.5 at speed 6 gives 3 units/s, and the sign of
        // localScale.x sets facing at magnitude 0.6.
        if (hor > 0) {
            myBody.velocity = new Vector2(speed * hor, myBody.velocity.y);
            Vector3 temp = transform.localScale;
            temp.x = 0.6f;
            transform.localScale = temp;
            anim.SetBool("Run", true);
            run = true;
        }
        
        else if (hor < 0) {
            myBody.velocity = new Vector2(speed * hor, myBody.velocity.y);
            Vector3 temp = transform.localScale;
            temp.x = -0.6f;
            transform.localScale = temp;
            anim.SetBool("Run", true);
            run = true;
        }

        else {
            // Zero input stops horizontal motion at once but keeps vertical velocity, so jumps and
            // falls continue.
            myBody.velocity = new Vector2(0, myBody.velocity.y);
            anim.SetBool("Run", false);
            run = false;
        }
        
        // grounded is cleared before the force is added, so holding Space cannot stack jumps until
        // a Ground collision sets it again.
        if (Input.GetKey(KeyCode.Space) && grounded) {
            grounded = false;
            Debug.Log(grounded);
            myBody.AddForce(new Vector2(0, jumpForce));
            anim.SetBool("Jump", true);
            isJump = true;
        }
    }
    /// <summary>
    /// Same jump as the Space key, for outside callers; in mid-air it only clears isJump.
    /// </summary>
    public void jump(){        
        if (grounded) {
            grounded = false;
            Debug.Log(grounded);
            myBody.AddForce(new Vector2(0, jumpForce));
            anim.SetBool("Jump", true);
            isJump = true;
        }
        else{
            isJump = false;
        }
        
    }
    private void OnCollisionEnter2D(Collision2D target) {
        if(target.gameObject.tag == "Ground"){ //detecta la colición con el suelo
            grounded = true;
            anim.SetBool("Jump", false);
        }
        
    }
    private void OnTriggerEnter2D(Collider2D target) {  //detecta si choco con un orco o con una palabra
        // Chooses the hit animation by whether the last physics step was running; resetAnim clears
        // both flags after 0.7 s.
        if(target.tag == "Orc")
        {
            Handheld.Vibrate();
            if (run){
                anim.SetBool("RunLife", true);
                Invoke("resetAnim", 0.7f);
            }
            else{
                anim.SetBool("Life", true);
                Invoke("resetAnim", 0.7f);
            }


        }

        if(target.tag == "palabra")
        {
            // Words with activo false are ignored, and isTrue is passed on as the grade.
            if(target.GetComponent<palabra>().isTrue)
            {
                if(target.GetComponent<palabra>().activo)
                {
                    _controllerManager.calificarPalabra(true);
                }
            }
            else
            {
                if(target.GetComponent<palabra>().activo)
                {
                    _controllerManager.calificarPalabra(false);
                }
            }
        }  
        
    }

    public void resetAnim(){    //vuelve a la normalidad la animación del personaje después de que lo golpean
        anim.SetBool("Life", false);
        anim.SetBool("RunLife", false);
    }
}
