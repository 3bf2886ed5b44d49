/*
 * Side-view player control. Horizontal input moves the character and sets the walk animation,
 * Space triggers an impulse jump, and a ray cast in the facing direction keeps scanObject set so a
 * left click passes it to GameManager.Action. While GameManager.isAction is true, left and right
 * movement is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Character : MonoBehaviour
{

    public GameObject character;
    GameManager gameManager;

    public float Speed;
    public float Jumppower;
  
    Rigidbody2D rigid;
    Vector3 Movement;
    bool Jumping;

    public float detect_range = 1.5f;

    public GameObject scanObject;

    int direction = 0;

    public Animator ani;

    void Start()
    {
        // Restores normal time, since other games here pause by setting timeScale to 0.
        Time.timeScale = 1;
        ani = GetComponent<Animator>();
        gameManager = GetComponent<GameManager>();
        rigid = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            // The press is read in Update and the flag is consumed in FixedUpdate, so a key press
            // is not missed between physics steps.
            Jumping = true;
        }

        if (Input.GetMouseButtonDown(0))
        {
            if(scanObject != null)
            {
                gameManager.Action(scanObject);
            }
        }

    }
    void FixedUpdate()
    {
        Move();
        Jump();

        if (!gameManager.isAction)
        {
            float flip = Input.GetAxisRaw("Horizontal");
        }
        Debug.DrawRay(rigid.position, new Vector3(direction * detect_range, 0, 0), new Color(0, 0, 1));
        // Only colliders on the Object layer within detect_range count. direction is 0 until the
        // first horizontal input, then -1 or 1 for the last way moved.
        RaycastHit2D rayHit = Physics2D.Raycast(rigid.position, new Vector3(direction, 0, 0), detect_range, LayerMask.GetMask("Object"));
        if (rayHit.collider != null)
        {
            scanObject = rayHit.collider.gameObject;
        }
        else
        {
            scanObject = null;
        }
    }


    public void Move()
    {
        Vector3 moveVelocity = Vector3.zero;

        if (Input.GetAxisRaw("Horizontal") < 0 && !gameManager.isAction)
        {
            direction = -1;
            moveVelocity = Vector3.left;
            // walk is 2 for left, 1 for right and 0 when there is no horizontal input.
            ani.SetInteger("walk", 2);
        }

        else if (Input.GetAxisRaw("Horizontal") > 0 && !gameManager.isAction)
        {
            direction = 1;
            moveVelocity = Vector3.right; 
            ani.SetInteger("walk", 1);
        }

        else if(Input.GetAxisRaw("Horizontal") == 0)
        {
            ani.SetInteger("walk", 0);
        }


        // Moves character's transform directly; this runs from FixedUpdate, where Time.deltaTime
        // gives the fixed step.
        character.transform.position += moveVelocity * Speed * Time.deltaTime;
    }

    public void Jump()
    {
        if (!Jumping)
            return;
        // Clearing velocity first makes each jump start from rest, so the impulse gives the same
        // lift whatever the current fall speed.
        rigid.velocity = Vector2.zero;

        Vector2 upPower = new Vector2(0f, Jumppower);
        rigid.AddForce(upPower, ForceMode2D.Impulse);

        Jumping = false;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Ground"))
            Jumping = false;
    }



}
