/*
 * Holds inspector-assigned texts and an integer unlocked value for a level button, with no
 * behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{
    public Text LevelText;
    public Text WordingText;

    public int unlocked;

    public Text LevelNum;
}
