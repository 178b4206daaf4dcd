/*
 * Lets the first touch drag objects tagged Movable: a touch that begins on one records its offset
 * from the object's center, each move passes the finger's world point minus that offset to the
 * object's ObjectManager, and lifting or cancelling the touch releases it. Button handlers reload
 * the active scene and make the Player's Rigidbody non-kinematic so physics moves it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TouchManager : MonoBehaviour
{

    Vector3 objectCenterPosition;
    Vector3 touchPosition;
    Vector3 movePosition;
    Vector3 offsetTouch;
    Vector3 resultNewPosition;

    GameObject touchedObject;

    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);
                    Debug.DrawRay(ray.origin, ray.direction * 100f, Color.yellow, 100f);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider != null)
                        {
                            if (hit.collider.tag == "Movable")
                            {
                                touchedObject = hit.transform.gameObject;
                                objectCenterPosition = touchedObject.transform.position;
                                touchPosition = Camera.main.ScreenToWorldPoint(touch.position);
                                // Keeping this offset stops the object's center from jumping under
                                // the finger; a touch 1 unit right of center keeps the object 1
                                // unit left of the finger.
                                offsetTouch = touchPosition - objectCenterPosition;
                            }
                        }
                    }
                    break;
                case TouchPhase.Moved:
                    if (touchedObject != null)
                    {
                        movePosition = Camera.main.ScreenToWorldPoint(touch.position);
                        resultNewPosition = movePosition - offsetTouch;

                        touchedObject.GetComponent<ObjectManager>().Move(resultNewPosition);
                    }
                    break;
                case TouchPhase.Canceled:
                case TouchPhase.Ended:
                    // With this cleared, later Moved phases do nothing until a new touch begins on
                    // a Movable object.
                    touchedObject = null;
                    break;
            }
        }
    }

    public void Retry()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }


    public void DropIt()
    {
        GameObject.Find("Player").GetComponent<Rigidbody>().isKinematic = false;
    }
}
