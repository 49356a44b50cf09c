/*
 * Lets the player bite pieces out of this sprite by touch or mouse click. Start sets the shared
 * eating flag and swaps the sprite for one built on a writable copy of its texture, which then
 * serves as maskedSprite. Each frame, a touch that begins on this collider, or a mouse press on it
 * off Android, calls EatIt. EatIt stamps dummyTexture's transparent pixels, centred on the
 * pointer, into the copy as alpha zero. The detected flag is set on a bite and cleared by the
 * touch and mouse branches.
 */
using UnityEngine;
using UnityEngine.UI;

public class Eating : MonoBehaviour {

	public Texture2D dummyTexture;
	Sprite originalSprite;
	Texture2D originalSpriteTexture;
	Texture2D originalTextureDummy;
	Texture2D maskedSprite;
	Color colorPixel;

	bool detected = false;
		// Use this for initialization
		void Start () {
		AppController.isEating=true;
			CreateDummySprite ();
		}

		void CreateDummySprite()
		{
			
			originalSprite = GetComponent<SpriteRenderer>().sprite;
			originalSpriteTexture = originalSprite.texture;
			
			int texWidth = originalSpriteTexture.width;
			int texHeight = originalSpriteTexture.height;
			// The copy lets EatIt write pixels without changing the original asset; ARGB32 without
			// mipmaps keeps a single level for GetPixel and SetPixel.
			originalTextureDummy = new Texture2D( texWidth, texHeight, TextureFormat.ARGB32, false );
			
			Color[] originalColor = originalSprite.texture.GetPixels (0, 0, texWidth, texHeight);
			
			originalTextureDummy.SetPixels (originalColor);
			originalTextureDummy.Apply ();
			
			// The new sprite keeps the original rect, a centred pivot and 100 pixels per unit, and
			// maskedSprite points at the copy, so EatIt's edits show on this renderer.
			GetComponent<SpriteRenderer>().sprite = Sprite.Create (originalTextureDummy,originalSprite.rect,new Vector2 (0.5f, 0.5f),100);
			maskedSprite= GetComponent<SpriteRenderer>().sprite.texture;
			
		}
		// Update is called once per frame
		void Update () {

		if(AppController.isEating){
			if(Input.touchCount==1){
				Vector3 p = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 pos = new Vector2(p.x,p.y);
				
				if (Input.GetTouch(0).phase == TouchPhase.Began && !detected) {
					
					
					// OverlapPointAll finds this collider even when other colliders also cover the
					// point.
					Collider2D [] objs=Physics2D.OverlapPointAll(pos);
					
					for(int i=0;i<objs.Length;i++){
						if(objs[i]==GetComponent<Collider2D>()){
							Debug.Log("I found you"+transform.name);
							// The bite is placed at Input.mousePosition, not at the touch position
							// used for the hit test.
							EatIt (new Vector2(Input.mousePosition.x,Input.mousePosition.y));
							detected=true;
							break;
						}
					}

					// The sound plays only when this collider is the one OverlapPoint returns and
					// sound is on.
					if (GetComponent<Collider2D>()== Physics2D.OverlapPoint(pos) && AppController.isSound ) {

					SoundPoolInit.activity.Call<int> ("playSound", 1, false);
					}

				}


				if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended) {
					if(detected){
						detected = false;
					}
				}
			}
			else{
				detected = false;
			}

			// This mouse path runs only when the platform is not Android.
			if(Input.GetMouseButtonDown(0) && Application.platform!=RuntimePlatform.Android){
				Vector3 pMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 posMouse = new Vector2(pMouse.x,pMouse.y);
				
				if(!detected){
					Collider2D [] objsMouse=Physics2D.OverlapPointAll(posMouse);
					
					for(int i=0;i<objsMouse.Length;i++){
						if(objsMouse[i]==GetComponent<Collider2D>()){
							
							EatIt (new Vector2(Input.mousePosition.x,Input.mousePosition.y));
							
							
							break;
						}
					}
					detected=true;
				}
			}
			else{
				detected = false;

			}

	}
	}

	void EatIt(Vector2 touchPos){
				
		Vector3 screenPosIn = Camera.main.WorldToScreenPoint (transform.position);
		Vector2 mouseViewPortPosIn = new Vector2 (screenPosIn.x, screenPosIn.y);
		
		// v is the screen position of the sprite's bottom-left corner, the centre minus half its
		// scaled size. Example: centre (400,300) with getMWidth 200 and getMHeight 100 gives v
		// (300,250); a click at (350,260) gives GivenVector (50,10).
		Vector2 v = new Vector2 (mouseViewPortPosIn.x - AppController.getMWidth(maskedSprite.width) / 2,
		                         mouseViewPortPosIn.y - AppController.getMHeight(maskedSprite.height) / 2);
		
		
		Vector2 GivenVector = new Vector2 (touchPos.x - v.x,
		                                   touchPos.y - v.y);
		
		for (int i=0; i<dummyTexture.width; i++) {
			for (int j=0; j<dummyTexture.height; j++) {
				// GivenVector goes through getRWidth and getRHeight, and the bite texture is
				// centred on the result, so for a 32-wide bite i = 0 lands 16 pixels left of it.
				Vector2 tp = new Vector2 (AppController.getRWidth(GivenVector.x) - dummyTexture.width / 2 + i,
				                          AppController.getRHeight(GivenVector.y) - dummyTexture.height / 2 + j);
				
				// Only the bite texture's transparent pixels remove food; pixels outside the
				// texture are skipped.
				if (dummyTexture.GetPixel (i, j).a == 0 && tp.x < maskedSprite.width && tp.x >= 0
				    && tp.y < maskedSprite.height && tp.y >= 0 ) {
					
					colorPixel = maskedSprite.GetPixel (Mathf.FloorToInt (tp.x), Mathf.FloorToInt (tp.y));
					colorPixel.a = 0;
					maskedSprite.SetPixel (Mathf.FloorToInt (tp.x), Mathf.FloorToInt (tp.y), colorPixel);
					
				}
				
			}
			
		}
		// One Apply after the loops uploads every SetPixel change at once.
		maskedSprite.Apply ();
	}

}
