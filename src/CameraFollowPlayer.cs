using Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts;
using UnityEngine;

public class CameraFollowPlayer : MonoBehaviour
{
    [SerializeField]
    float xMax;
    [SerializeField]
    float yMax;

    [SerializeField]
    float Xmin;
    [SerializeField]
    float Ymin;
    Transform target;
    // Start is called before the first frame update
    void Start()
    {
        target = transform.parent.GetChild(13).GetChild(15);
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void LateUpdate()
    {
        transform.position = new Vector2(Mathf.Clamp(target.position.x, Xmin, xMax), Mathf.Clamp(target.position.y, Ymin, yMax));

    }
}
