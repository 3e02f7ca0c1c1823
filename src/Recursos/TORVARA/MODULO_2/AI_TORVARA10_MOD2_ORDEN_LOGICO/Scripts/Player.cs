/*
 * Moves the player each physics step from SimpleInput axes, using flags shared with Up, Down and
 * ActivityManager_Orden. While grounded the horizontal axis walks and flips the sprite; otherwise
 * the vertical axis moves up or down and sets subiendo. With grounded and ActiveClimb both set, a
 * slower vertical climb is added to walking. subiendo clears grounded, shows the down child and
 * switches force to 10 until something clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts
{
    public class Player : MonoBehaviour
    {
        public Rigidbody2D myBody;

        /// <summary>
        /// Walking x velocity is speed * axis * force; with force at 50, a full right press gives 6
        /// * 1 * 50 = 300.
        /// </summary>
        public float speed = 6f;

        public float jumpForce = 500f;

        /// <summary>
        /// Movement resets force at the end of each step, 10 while subiendo and 50 otherwise, so
        /// the assigned value only applies to the first step.
        /// </summary>
        public float force = 10f;

        private Animator anim;
        public string horizontalAxis = "Horizontal";
        public string verticalAxis = "Vertical";
        public bool grounded;


        [SerializeField]
        private ActivityManager_Orden _activityManager;

        public bool isJump;


        public Sprite imageClimb;
        public Sprite imageOriginal;
        public bool ActiveClimb;
        public bool ActiveRun;
        public bool subiendo;
        public Image image_idle;

        public GameObject up;

        public GameObject down;

        // Start is called before the first frame update
        void Start()
        {
            myBody = GetComponent<Rigidbody2D>();
            anim = GetComponent<Animator>();
            image_idle = GetComponent<Image>();
            // Requires at least two children: the first is taken as up and the second as down.
            up = this.transform.GetChild(0).gameObject;
            down = this.transform.GetChild(1).gameObject;
        }

        private void FixedUpdate()
        {
            Movement();
        }

        private void Movement()
        {
            float dir = Input.GetAxisRaw("Horizontal");
            float dir2 = Input.GetAxisRaw("Vertical");
            dir = SimpleInput.GetAxis(horizontalAxis);
            dir2 = SimpleInput.GetAxis(verticalAxis);
            Debug.Log(dir);


            myBody.constraints = RigidbodyConstraints2D.FreezeRotation;


            if (grounded)
            {
                if (dir > 0)
                {


                    myBody.velocity = new Vector2(speed * dir * force, myBody.velocity.y);
                    Vector3 transformer = this.transform.localScale;
                    transformer.x = 0.5512388f;
                    this.transform.localScale = transformer;
                    anim.SetBool("Run", true);

                }
                else if (dir < 0)
                {



                    myBody.velocity = new Vector2(speed * dir * force, myBody.velocity.y);
                    Vector3 transformer = this.transform.localScale;
                    transformer.x = -0.5512388f;
                    this.transform.localScale = transformer;
                    anim.SetBool("Run", true);

                }
                else
                {
                    myBody.velocity = new Vector2(0, myBody.velocity.y);
                    anim.SetBool("Run", false);
                    anim.SetBool("Climb", false);
                }

            }


            else if (dir2 > 0)
            {


                subiendo = true;
                myBody.velocity = new Vector2(myBody.velocity.x, speed * dir2 * force);



            }
            else if (dir2 < 0)
            {



                subiendo = true;
                myBody.velocity = new Vector2(myBody.velocity.x, speed * dir2 * force);



            }
            else
            {
                myBody.velocity = new Vector2(0, myBody.velocity.y);
                anim.SetBool("Run", false);
                anim.SetBool("Climb", false);

            }



            // Runs after the first branch and can overwrite its velocity; vertical speed here
            // leaves out force, so a full up press from the ground climbs at 6 rather than 60 or
            // 300.
            if (grounded && ActiveClimb)
            {
                if (dir > 0)
                {


                    myBody.velocity = new Vector2(speed * dir * force, myBody.velocity.y);
                    Vector3 transformer = this.transform.localScale;
                    transformer.x = 0.5512388f;
                    this.transform.localScale = transformer;
                    anim.SetBool("Run", true);

                }
                else if (dir < 0)
                {



                    myBody.velocity = new Vector2(speed * dir * force, myBody.velocity.y);
                    Vector3 transformer = this.transform.localScale;
                    transformer.x = -0.5512388f;
                    this.transform.localScale = transformer;
                    anim.SetBool("Run", true);

                }
                else
                {
                    // Unlike the walking branch, idle here zeroes vertical velocity too, so the
                    // player stops fully unless vertical input then sets y.
                    myBody.velocity = new Vector2(0, 0);
                    anim.SetBool("Run", false);
                    anim.SetBool("Climb", false);
                }

                if (dir2 > 0)
                {


                    subiendo = true;
                    myBody.velocity = new Vector2(myBody.velocity.x, speed * dir2);



                }
                else if (dir2 < 0)
                {



                    subiendo = true;
                    myBody.velocity = new Vector2(myBody.velocity.x, speed * dir2);



                }



            }




            // subiendo is set only in this method and cleared by Down and ActivityManager_Orden;
            // while it stays true, grounded is cleared every step, keeping input on the vertical
            // branch.
            if (subiendo)
            {
                grounded = false;
                down.active = true;

                force = 10f;
                anim.SetBool("Climb", true);
            }
            else
            {
                force = 50f;
                down.active = false;
                anim.SetBool("Climb", false);
            }








        }



        private void OnCollisionEnter2D(Collision2D target)
        {
         
                
        }
    }
}
