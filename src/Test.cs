/*
 * Runs a paddle-and-ball game. The ball starts with an upward push and a random sideways
 * direction. Touching a "Deadzone" object costs a life in GameManager, which loads "GameOver" at
 * zero lives or else puts paddle and ball back. Each brick hit by the ball asks GameManager
 * whether the level is finished, then destroys itself. The paddle is pushed sideways by horizontal
 * input.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class Ball : MonoBehaviour
{
    public float Speed;
    public Rigidbody2D fisicas2D;
    Vector2 starposition;
    Vector2 velocidad;

    public Ball()
    {
        Speed = 300f;
    }

    void Start()
    {
        starposition = transform.position;
        // starposition must be stored first, because ResetBall moves the ball to it.
        ResetBall();
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Deadzone"))
        {
            FindObjectOfType<GameManager>().losehealth();
        }
    }
    public void ResetBall()

    {
        transform.position = starposition;
        fisicas2D.velocity = Vector2.zero;
        // The max is excluded, so x is -1, 0 or 1.
        velocidad.x = Random.Range(-1, 2);
        velocidad.y = 1;
        // Zeroing velocity first keeps old motion from adding up; with x = 1 the force is (300,
        // 300).
        fisicas2D.AddForce(velocidad * Speed);
    }
}

public class Brick : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)

    {
        if (collision.gameObject.CompareTag("Ball"))

        {
            FindObjectOfType<GameManager>().ChecklevelCompleted();
            Destroy(this.gameObject);
        }

    }
}

public partial class GameManager : MonoBehaviour
{
    public int lives;

    public GameManager()
    {
        lives = 3;
    }

    public void losehealth()
    {
        lives--;

        // Starting from 3, the third loss loads GameOver.
        if (lives <= 0)
        {
            SceneManager.LoadScene("GameOver");
        }
        else
        {
            Resetlevel();
        }
    }
    public void Resetlevel()
    {
        FindObjectOfType<Player>().ResetPlayer();
        FindObjectOfType<Ball>().ResetBall();
    }
    public void ChecklevelCompleted()
    {
        // The calling brick is still counted because Destroy happens later in the frame, so 1
        // means it is the last child.
        if (transform.childCount <= 1)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}

public class GameOverScene : MonoBehaviour
{

    public void ResetGame()
    {
        SceneManager.LoadScene("Level_1");

    }
}

public partial class Player : MonoBehaviour
{
    public float moveSpeed;
    public Rigidbody2D rigidbody2D;
    Vector2 starposition;
    float inputValue;
    Vector2 direccion;

    public Player()
    {
        moveSpeed = 25f;
    }

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        starposition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        inputValue = Input.GetAxisRaw("Horizontal");

        if (inputValue == -1)
            direccion = Vector2.left;
        else if (inputValue == 1)
            direccion = Vector2.right;
        else
            direccion = Vector2.zero;

        // Scaling by deltaTime keeps the push per second steady; at 0.02 s a frame it is 25 × 0.02
        // × 100 = 50.
        rigidbody2D.AddForce(direccion * moveSpeed * Time.deltaTime * 100);
    }

    public void ResetPlayer()
    {
        transform.position = starposition;
        rigidbody2D.velocity = Vector2.zero;
    }
}
