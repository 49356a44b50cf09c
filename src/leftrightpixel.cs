/*
 * Reveals a sprite from left to right in vertical strips. Awake swaps in a fully transparent
 * writable copy and sets the strip width jump. The Pixel coroutine, started in Start, copies one
 * strip of original columns into the copy every 0.02 s and moves i, the next column, on by jump.
 * Any touch shows the whole image at once and activates nextText, which is also activated once i
 * reaches PixelCount.
 */
using UnityEngine;
using System.Collections;

public class leftrightpixel : MonoBehaviour {


public int constIncrement;

public GameObject nextText;
public GameObject oldText;


bool isCorotineRuning=true;

Sprite originalSprite;
Texture2D originalSpriteTexture;
Texture2D originalTextureDummy;

public int PixelCount;

Texture2D maskedSprite;
Color[] colorPixel;

int jump;
int i;

	// Use this for initialization
	void Awake () {

		CreateDummySprite ();
		// Example: width 512 and constIncrement 8 give jump 64, so eight strips. constIncrement
		// must lie between 1 and the width; zero divides by zero, and a jump of 0 leaves i
		// unchanged.
		jump=maskedSprite.width/constIncrement;

	}

	public void CreateDummySprite()
	{

		originalSprite = GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = originalSprite.texture;

		int texWidth = originalSpriteTexture.width;
		int texHeight = originalSpriteTexture.height;
		originalTextureDummy = new Texture2D( texWidth, texHeight, TextureFormat.ARGB32, false );

		Color[] originalColor = originalSprite.texture.GetPixels (0, 0, texWidth, texHeight);
		for (int i=0; i<originalColor.Length; i++) {
			// Only alpha is cleared, so the copy keeps the colours but starts invisible.
			originalColor[i].a=0.0f;
		}

		originalTextureDummy.SetPixels (originalColor);
		originalTextureDummy.Apply ();

		GetComponent<SpriteRenderer>().sprite = Sprite.Create (originalTextureDummy,originalSprite.rect,new Vector2 (0.5f, 0.5f),100);
		maskedSprite= GetComponent<SpriteRenderer>().sprite.texture;

	}
	// Use this for initialization
	void Start () {
		if(isCorotineRuning)
			StartCoroutine (Pixel());
	}

	public void StartFiling()
	{
	}





	
	// Update is called once per frame
	void Update () {

		// i counts revealed columns, so PixelCount is compared against a column index and reaches
		// at least the width after the last strip.
		if (i >= PixelCount) {
			nextText.SetActive(true);
		}



		if(Utility.isTouched()){
		isCorotineRuning=false;
		showAllPixels();
		nextText.SetActive(true);
		}

	}
	

		IEnumerator Pixel () {


			while (i<= maskedSprite.width-1) {
					
				// Copies jump full-height columns from the source texture into the masked texture,
				// starting at column i; the last strip stops at the texture's edge.
				for (int k = i; k < Mathf.Min (i + jump, maskedSprite.width); k++) {
					colorPixel = originalSpriteTexture.GetPixels (k, 0, 1, maskedSprite.height);
					maskedSprite.SetPixels (k, 0, 1, maskedSprite.height, colorPixel);
					GetComponent<SpriteRenderer>().sprite = Sprite.Create (originalTextureDummy,originalSprite.rect,new Vector2 (0.5f, 0.5f),100);

				}
				maskedSprite.Apply ();
				yield return new WaitForSeconds(0.02f);
				i+=jump;
				}
		}


	/// <summary>
	/// maskedSprite and originalTextureDummy are the same texture, so Apply on maskedSprite uploads
	/// the full image written into originalTextureDummy.
	/// </summary>
	public void showAllPixels(){

		Color[] originalColor = originalSprite.texture.GetPixels (0, 0, originalSpriteTexture.width, originalSpriteTexture.height);

		GetComponent<SpriteRenderer>().sprite = Sprite.Create (originalTextureDummy,originalSprite.rect,new Vector2 (0.5f, 0.5f),100);
		maskedSprite= GetComponent<SpriteRenderer>().sprite.texture;

		originalTextureDummy.SetPixels (originalColor);
		maskedSprite.Apply ();
	}

}
