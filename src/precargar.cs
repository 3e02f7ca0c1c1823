using UnityEngine;
using UnityEngine.SceneManagement;
public class precargar : MonoBehaviour
{

    private AsyncOperation asyncLoad;
    // Start is called before the first frame update
    void Start()
    {
        asyncLoad = SceneManager.LoadSceneAsync("AI_TORVARA4_MOD2_SALTOS_OJO_ACTIVIDAD");
        asyncLoad.allowSceneActivation = false;
    }

    public void cargar()
    {
        asyncLoad.allowSceneActivation = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
