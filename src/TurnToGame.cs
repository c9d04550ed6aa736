/*
 * Loads the scene HororCXK by name, replacing the open scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TurnToGame : MonoBehaviour
{
    public void OnClick()
    {
        SceneManager.LoadScene("HororCXK");

    }


}
