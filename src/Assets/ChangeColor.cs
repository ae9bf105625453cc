/*
 * Turns the assigned UI image magenta whenever Change is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ChangeColor : MonoBehaviour
{
    public Image img;
    public void Change()
    {
        img.color = Color.magenta;
    }
}
