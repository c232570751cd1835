/*
 * When the player enters, moves "terreno"-tagged objects under this trigger to layer 2, disables
 * every PlayerControls, and sets a flag so Update eases the NivelARotarASuSitio pieces back toward
 * identity rotation; leaving puts those objects back on layer 0.
 */
using UnityEngine;

[System.Serializable]
public class quitarcontrol : MonoBehaviour
{
	
	public  Quaternion originalRotationValue;
	public  float rotationResetSpeed= 1.0f;
	public float tiempecico;
	private bool Haciendocosas= false;
	public float VelocidadDeRegreso= 0.0001f;
	public GameObject[] NivelARotarASuSitio;
	
	public void Start ()
	{
	  originalRotationValue = Quaternion.identity;
	}
	
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			
			SetLayerRecursively (gameObject, 2);
			
			DisableObjects();	
						
		}
				
	}
	
	public void SetLayerRecursively (GameObject obj, int newLayer)
	{
		if (obj.tag == "terreno") {
			obj.layer = newLayer;
		}
		var children = obj.transform.GetEnumerator();
		while (children.MoveNext()) {
		    var child = children.Current as Transform;
		    
			// Recurses into every child whatever its own tag, so tagged objects nested under
			// untagged ones are still reached.
			SetLayerRecursively (child.gameObject, newLayer);
		
		}
	}
	
	public void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player"){
			SetLayerRecursively2 (gameObject, 0);	
		}
	}
	
	
	public void SetLayerRecursively2 (GameObject obj, int newLayer)
	{
		if (obj.tag == "terreno") {
			obj.layer = newLayer;
		}
		var children = obj.transform.GetEnumerator();
		while (children.MoveNext()) {
		    var child = children.Current as Transform;
		    
			SetLayerRecursively2 (child.gameObject, newLayer);
		
		}
	}
	
	public void DisableObjects ()
	{
		Haciendocosas = true;
		var players = (PlayerControls[])FindObjectsOfType(typeof(PlayerControls));
		var i= 0;
		while (i < players.Length) {
			var go= players[i].gameObject;
			var pc = go.GetComponent(typeof(PlayerControls)) as PlayerControls;
			pc.enabled = false;
			i++;
		}
	}
	
	public void Update ()
	{
			  tiempecico = Time.time;
			  if (Haciendocosas == true) {
			    Moving ();
			  }
	 	 }
	

	public void Moving ()
	{
		Haciendocosas = false;
		for (var i = 0; i < NivelARotarASuSitio.Length; i ++) {
	
		  // The Slerp factor is total game time times VelocidadDeRegreso, so it grows as the game
		  // runs: at 100 seconds with 0.0001, each frame covers 1% of the remaining turn.
		  NivelARotarASuSitio[i].transform.rotation = Quaternion.Slerp(NivelARotarASuSitio[i].transform.rotation, originalRotationValue, tiempecico * VelocidadDeRegreso);
		 var pc = NivelARotarASuSitio[i].GetComponent(typeof(PlayerControls)) as PlayerControls;
		 // Each piece must carry a PlayerControls, whose euler is zeroed every frame while the
		 // reset runs.
		 pc.euler = Vector3.zero;
		    if (NivelARotarASuSitio[i].transform.rotation != originalRotationValue) {
				// The reset goes on until every piece matches identity.
				Haciendocosas = true;	
			}
		}
	}
}
