/*
 * Stand-in for the SimpleInput joystick asset, not the asset itself: GetAxis sums the values of
 * the axes of that name on every enabled Joystick; the host moves a stick by setting value.
 */
using System.Linq;
using UnityEngine;

public static class SimpleInput
{
    public class AxisInput
    {
        public string name;
        public float value;

        public AxisInput(string name) { this.name = name; }
    }

    public static float GetAxis(string axis) =>
        PlayerLoop.Live<SimpleInputNamespace.Joystick>().Where(j => j.enabled)
            .Sum(j => (j.xAxis.name == axis ? j.xAxis.value : 0) + (j.yAxis.name == axis ? j.yAxis.value : 0));
}

namespace SimpleInputNamespace
{
    public class Joystick : MonoBehaviour
    {
        public SimpleInput.AxisInput xAxis = new SimpleInput.AxisInput("Horizontal");
        public SimpleInput.AxisInput yAxis = new SimpleInput.AxisInput("Vertical");
    }
}
