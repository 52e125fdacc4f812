// A plain stand-in for the ad service, not the service: the component on the Admob object that
// receives "ShowAdmob" and writes the line that an ad would show there.
using System;
using UnityEngine;

public class Admob : MonoBehaviour
{
	public void ShowAdmob ()
	{
		Console.WriteLine ("Ad shown (ad service stand-in)");
	}
}
