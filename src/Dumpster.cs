/*
 * When an object named Player enters this trigger, loads the level that GameManager.ChangeLevel
 * lists after the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Dumpster : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            string currentScene = SceneManager.GetActiveScene().name;
            string nextScene = GameManager.ChangeLevel(currentScene);
            SceneManager.LoadScene(nextScene);
        }
    }
}
