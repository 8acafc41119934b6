/*
 * Turns three assigned UI objects on or off through SetActive: the game buttons either way, and
 * the game-over and level-complete dialogs on only.
 */
using UnityEngine;
public class GameplayScript : MonoBehaviour {
    public GameObject GameButtons;
    public GameObject GameOverDialog;
    public GameObject LevelCompleteDialog;

    public void ShowControls()
    {
        GameButtons.SetActive(true);
    }

    public void HideGameButtons()
    {
        GameButtons.SetActive(false);
    }

    public void ShowGameOver()
    {
        GameOverDialog.SetActive(true);
    }

    public void ShowGameComplete()
    {
        LevelCompleteDialog.SetActive(true);
    }
}
