/*
 * Sends a click on this UI element to Activiti_manager.Calificar, passing whether it is a correct
 * pick and the clicked object, but only while _enable is set. Clicks need an EventSystem in the
 * scene to reach OnPointerClick.
 */
using UnityEngine;
using Recursos.TORVARA.MODULO_2.AI_TORVARA2_MOD2_BAUL_RECUERDOS.Scrips;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Select_people : MonoBehaviour,IPointerClickHandler
{
    [SerializeField] public Sprite _spriteTrue;
    [SerializeField] public Sprite _spriteOriginal;

    Sprite _actualImage;

   

    [SerializeField] private Activiti_manager _activitiManager;
    
    public bool _true;

    public bool _enable;
    

    public void OnPointerClick(PointerEventData eventData)
    {

        if(_enable) _activitiManager.Calificar(_true,gameObject);
        
       
    }

    void OnMouseDown() {
   
    }
}
