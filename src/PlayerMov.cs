/*
 * Reads the raw movement axes each Update and moves the Rigidbody2D by direction times speed times
 * deltaTime. It also feeds MoveX, MoveY and Moving to the Animator.
 */
using UnityEngine;

public class PlayerMov : MonoBehaviour
{
    public float speed;
    private Rigidbody2D _rigidbody2D;
    private Vector3 change;
    private Animator _animator;


    void Start()
    {
        _animator = GetComponent<Animator>();
        _rigidbody2D = GetComponent<Rigidbody2D>();
    }
    


    void Update()
    {
        change = Vector3.zero;
        change.x = Input.GetAxisRaw("Horizontal");
        change.y = Input.GetAxisRaw("Vertical");
        UpdateAnimationAndMov();
    }
    public void UpdateAnimationAndMov()
    {
        if(change != Vector3.zero)
        {
            MovePlayer();
            // MoveX and MoveY are only set while moving, so the Animator keeps the last facing
            // direction when idle.
            _animator.SetFloat("MoveX", change.x);
            _animator.SetFloat("MoveY", change.y);
            _animator.SetBool("Moving", true);

        }
        else
        {
            _animator.SetBool("Moving", false);
        }
    }
    public void MovePlayer()
    {
        // The input (1,1) is not normalised, so diagonal steps are about 1.41 times longer than
        // straight ones.
        _rigidbody2D.MovePosition(transform.position + change * speed * Time.deltaTime);
    }
}
