/*
 * Switches a group of GameObjects on or off together. A flag records which state the group is
 * believed to be in.
 */
using UnityEngine;

namespace Misc
{
    public class ObjectDependency : MonoBehaviour
    {
        [Header("Dependencias")]

        [SerializeField, Tooltip("Arreglo de objetos conformado por las dependencias")]

        GameObject[] _gameObjects;

        /// <summary>
        /// This flag is never applied at startup, so it must match the objects' real scene state
        /// for the first toggle to flip them as expected.
        /// </summary>
        [SerializeField, Tooltip("Estado inicial de las dependencias (Habilitados/No habilitados)")]

        bool _dependencyStatus;

        #region Methods

        /// <summary>
        /// Both branches set every object to the opposite of the flag and then invert the flag. For
        /// example, with the flag false, all objects are activated and the flag becomes true, so
        /// the next call deactivates them.
        /// </summary>
        public void SetActiveElements()
        {

            if (!_dependencyStatus)
            {
                foreach (GameObject x in _gameObjects)
                {
                    x.SetActive(!_dependencyStatus);
                }
                _dependencyStatus = !_dependencyStatus;
            }
            else if (_dependencyStatus)
            {
                foreach (GameObject x in _gameObjects)
                {
                    x.SetActive(!_dependencyStatus);
                }
                _dependencyStatus = !_dependencyStatus;
            }

        }
        //Sobrecarga del metodo que asigna el estado indicado a todas las dependencias
        public void SetActiveElements(bool flag)
        {
            foreach (GameObject x in _gameObjects)
            {
                x.SetActive(flag);
            }
        }


        #endregion
    }
}
