/*
 * Tracks lives across scene reloads. Each TakeDamage costs one life: with lives left the current
 * scene reloads, and at zero the "Level Menu" scene loads. Start resets a count at or below zero
 * back to 3 and shows it as "current / max".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HealthSystem : MonoBehaviour
{
    public Text healthText;
    public int maxHealth = 3;
    /// <summary>
    /// Static, so the count survives the reload in SaveHealth. For example, 3 becomes 2 after one
    /// hit, and the reloaded scene shows "2 / 3".
    /// </summary>
    private static int curHealth = 3;

    private void Start()
    {
        if (curHealth <= 0) { curHealth = 3;}
        
        healthText.text = curHealth + " / " + maxHealth;
    }

    public void TakeDamage()
    {
        curHealth -= 1;
        healthText.text = curHealth + " / " + maxHealth;

        if(curHealth > 0) { SaveHealth(); }
        if (curHealth <= 0) { Death(); }
    }

    private void SaveHealth()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // LoadScene takes effect later in the frame, so these lines still run first.
        PlayerPrefs.SetInt("healthP", curHealth);
        healthText.text = curHealth + " / " + maxHealth;
    }

    public void HealthRessetter()
    {
        curHealth = 3;
    }

    private void Death()
    {
        SceneManager.LoadScene("Level Menu");
    }
}
