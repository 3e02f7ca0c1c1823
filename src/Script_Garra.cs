/*
 * Drives a claw. Each frame it moves by SimpleInput axes and held arrow keys, and it opens or
 * closes the two claw parts one degree per frame toward a limit; Space toggles between open and
 * closed. Leaving a fixed local-position box stops movement, and the claw returns to where it
 * started after half a second. ladrillo sets clawsOpen to release a brick, and Manager_muro_lector
 * restores posicionOriginal on reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Script_Garra : MonoBehaviour
{


    public bool goUp;
    public bool goDown;
    public bool goLeft;
    public bool goRight;

    public bool clawsOpen;

    
    Rigidbody2D Rclaw;
    Rigidbody2D Lclaw;

    public float velocidad;
    public Vector2 posicionOriginal;


    private float vm;
    private float hm;
    private float h, v;
    public float horizontalSpeed;
    public float verticalSpeed;
    public string horizontalAxis = "Horizontal";
    public string verticalAxis = "Vertical";

    // Use this for initialization
    void Start () {
        // Needs scene objects named ClawRight and ClawLeft, each with a Rigidbody2D component.
        Rclaw = GameObject.Find("ClawRight").GetComponent<Rigidbody2D>();
        Lclaw = GameObject.Find("ClawLeft").GetComponent<Rigidbody2D>();
        clawsOpen = false;
        // Saved start point, used by resetGarra and by Manager_muro_lector.resetAll.
        posicionOriginal = this.transform.localPosition;
    }
	
	void Update () {

        print(this.transform.localPosition.x);
        // The box spans x from -882 to 882 and y from -534 to 398 in local units. Outside it,
        // mover is skipped, so no input moves the claw until the delayed reset lands.
        if (this.transform.localPosition.x > 882f || this.transform.localPosition.y > 398f || this.transform.localPosition.y < -534f || this.transform.localPosition.x < -882f)
            StartCoroutine(resetGarra());
        else
            mover();

        if (Input.GetKeyUp(KeyCode.Space))
        {
            agarrar();
        }
	}
    public void agarrar()
    {
        clawsOpen = !clawsOpen;
    }
    IEnumerator resetGarra()
    {
        goRight = false;
        goLeft = false;
        goUp = false;
        goDown = false;
        yield return new WaitForSeconds(0.5f);

        this.transform.localPosition = posicionOriginal;
        
    }

    public void mover()
    {
        hm = horizontalSpeed * Input.GetAxis("Mouse X");
        vm = horizontalSpeed * Input.GetAxis("Mouse Y");

        hm = SimpleInput.GetAxis(horizontalAxis);
        vm = SimpleInput.GetAxis(verticalAxis);


        // Axis values are scaled by the speed fields once per frame, with no deltaTime.
        gameObject.transform.Translate(hm * horizontalSpeed, vm * verticalSpeed, 0);


        // The flags persist between frames, so a held arrow key keeps moving the claw velocidad
        // units per frame until the key is released.
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            goDown = true;
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            goDown = false;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            goUp = true;
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            goUp = false;
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            goLeft = true;
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            goLeft = false;
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            goRight = true;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            goRight = false;
        }



        if (goUp == true)
        {
            gameObject.transform.Translate(0, velocidad, 0);
           
        }
        if (goDown == true)
        {
            gameObject.transform.Translate(0, -velocidad, 0);
           
        }
        if (goLeft == true)
        {
            gameObject.transform.Translate(-velocidad, 0, 0);
        }
        if (goRight == true)
        {
            
            gameObject.transform.Translate(velocidad, 0, 0);
        }

        if(clawsOpen == true)
        {
            // eulerAngles.z lies in the range 0 to 360. Opening climbs one degree a frame up to
            // 226.07 and closing drops back to 165, so a full swing takes about 61 frames.
            if(Lclaw.transform.eulerAngles.z < 226.07f)
            {
                Lclaw.transform.Rotate(0, 0, 1);
            }
            if(Rclaw.transform.eulerAngles.z < 226.07f)
            {
                Rclaw.transform.Rotate(0, 0, 1);
            }
        }
        if(clawsOpen == false)
        {
            if (Lclaw.transform.eulerAngles.z > 165f)
            {
                Lclaw.transform.Rotate(0, 0, -1);
            }
            if (Rclaw.transform.eulerAngles.z > 165f)
            {
                Rclaw.transform.Rotate(0, 0, -1);
            }
        }

        

    }
}
