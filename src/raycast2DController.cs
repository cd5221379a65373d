using UnityEngine;

/// <summary>
/// Pushes a Player-Objects collider found within 0.4 units above or below, or 0.3 units left or
/// right, one unit onward unless a Wall collider lies within 2 units on that side.
/// </summary>
public class raycast2DController : MonoBehaviour
{
    RaycastHit2D top;
    RaycastHit2D bottom;
    RaycastHit2D left;
    RaycastHit2D right;

    RaycastHit2D detectTop;
    RaycastHit2D detectBottom;
    RaycastHit2D detectLeft;
    RaycastHit2D detectRight;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Top
        top = Physics2D.Raycast(transform.position, Vector2.up, 0.4f, LayerMask.GetMask("Player-Objects"));
        // The drawn rays are one unit long and show only the direction, not the 0.4 or 0.3 cast
        // length.
        Debug.DrawRay(transform.position, Vector2.up, Color.blue);

        // top checker
        detectTop = Physics2D.Raycast(transform.position, Vector2.up, 2f, LayerMask.GetMask("Wall"));

        // Bottom
        bottom = Physics2D.Raycast(transform.position, Vector2.down, 0.4f, LayerMask.GetMask("Player-Objects"));
        Debug.DrawRay(transform.position, Vector2.down, Color.green);

        // bottom checker
        detectBottom = Physics2D.Raycast(transform.position, Vector2.down, 2f, LayerMask.GetMask("Wall"));
        // Left
        left = Physics2D.Raycast(transform.position, Vector2.left, 0.3f, LayerMask.GetMask("Player-Objects"));
        Debug.DrawRay(transform.position, Vector2.left, Color.red);

        // Left Checker
        detectLeft = Physics2D.Raycast(transform.position, Vector2.left, 2f, LayerMask.GetMask("Wall"));

        // Right
        right = Physics2D.Raycast(transform.position, Vector2.right, 0.3f, LayerMask.GetMask("Player-Objects"));
        Debug.DrawRay(transform.position, Vector2.right, Color.yellow);

        // Right Checker
        detectRight = Physics2D.Raycast(transform.position, Vector2.right, 2f, LayerMask.GetMask("Wall"));
       
        // Top Action
        if (top.collider != null && detectTop.collider == null)
            {
            // Add Force in opposite Direction
            top.transform.Translate(Vector3.up);
        }

        // Bottom Action
        else if (bottom.collider != null && detectBottom.collider == null)
            {
            // Add Force in opposite Direction
            bottom.transform.Translate(Vector3.down);
        }
        // Left Action
        else if (left.collider != null && detectLeft.collider == null)
            {
            // Add Force in opposite Direction
            left.transform.Translate(Vector3.left);
        }
        // Right Action
        else if (right.collider != null && detectRight.collider == null)
            {
            // Add Force in opposite Direction
            right.transform.Translate(Vector3.right);
        }
    }
}
