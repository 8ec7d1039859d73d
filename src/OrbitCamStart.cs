/*
 * Shows or hides eight driving-control objects once, in Start, according to orbitCamHide, which
 * GameUIScript sets from whether the level has run before; changing the flag after this Start has
 * run changes nothing.
 */
using UnityEngine;

public class OrbitCamStart : MonoBehaviour 
{
	public GameObject Thrott;
	public GameObject Br;
	public GameObject Hbr;
	public GameObject Lef;
	public GameObject Rig;
	public GameObject Pau;
	public GameObject Res;
	public GameObject Datapan;
	/// <summary>
	/// Defaults to hiding the controls when nothing sets it.
	/// </summary>
	public bool orbitCamHide = true;
	
	// Use this for initialization
	void Start () 
	{
		
		if (orbitCamHide)
		{
			Thrott.SetActive(false);
			Br.SetActive(false);
			Hbr.SetActive(false);
			Lef.SetActive(false);
			Rig.SetActive(false);
			Pau.SetActive(false);
			Res.SetActive(false);
			Datapan.SetActive(false);
		}
		else if(!orbitCamHide)
		{
			Thrott.SetActive(true);
			Br.SetActive(true);
			Hbr.SetActive(true);
			Lef.SetActive(true);
			Rig.SetActive(true);
			Pau.SetActive(true);
			Res.SetActive(true);
			Datapan.SetActive(true);
		}
	}
}
