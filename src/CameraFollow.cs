/*
 * Keeps the camera's x on the player, clamped to ±bounds, while y and z stay fixed. Once the
 * navigation manager's element 1 is active, bounds drops to 0, which pins the camera at x 0 from
 * the next frame.
 */
using UnityEngine;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
public class CameraFollow : MonoBehaviour
{
    public Transform player;
    [SerializeField]
    private NavegationManager _navegationManager;
    public float bounds = 19.9f;
    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(player.position.x, transform.position.y, transform.position.z);

        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -bounds, bounds), transform.position.y, transform.position.z);

        if (_navegationManager._gameElements[1].active)
        {
            bounds = 0;
        }
        

    }
}
