/*
 * ChangeToScene loads the scene whose name or path it is given as its argument.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerLevels : MonoBehaviour
{

    public void ChangeToScene(string SceneToChangeTo)
    {
        SceneManager.LoadScene(SceneToChangeTo);
    }
    
}
