/*
 * Loads one of three scenes by name; ButtonScript calls GoToGame, and the static score keeps its
 * value across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static int score = 0;
    ButtonScript btnScript;

    public void GoToGame()
    {
        SceneManager.LoadScene("GameScene");
    }
    public void GoToMenu()
    {
        SceneManager.LoadScene("MenuScene");
    }
    public void GoToTown()
    {
        SceneManager.LoadScene("CityScene");
    }
}
