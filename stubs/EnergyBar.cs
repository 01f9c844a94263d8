// Stand-in for the EnergyBar toolkit (MadCommons, Mad2D): the bar keeps its value.
using UnityEngine;

namespace MadCommons { }
namespace Mad2D { }

public class EnergyBar : MonoBehaviour {
	public int valueCurrent;
	public void SetValueCurrent(int value) { valueCurrent = value; }
}
