/*
 * Paints single pixels with the left mouse button onto a copy of the shape texture, which is shown
 * on this object and on ShapeRenderer. Holding R swaps in a fresh copy of the untouched original.
 * MouseCheck writes into TextureColors, and ColorUpdate uploads that buffer in the same frame.
 */
using UnityEngine;

public class DrawShapeTest : MonoBehaviour {
	public Camera MCamera;
	public Renderer ShapeRenderer;
	private Material ShapeMaterial;
	private Material DrawBoardMaterial;
	private Texture2D OriginTexture, CurTexture;
	private int Length;
	private Vector3 StartPos;

	void Start(){
		DrawBoardMaterial = renderer.material;
		ShapeMaterial = ShapeRenderer.material;

		OriginTexture = (Texture2D)Instantiate(ShapeMaterial.mainTexture);
		CurTexture = (Texture2D)Instantiate(OriginTexture);
		DrawBoardMaterial.mainTexture = CurTexture;

		MCamera = Camera.main;
		Length = CurTexture.height;
		StartPos = transform.position - new Vector3(5,5,0);

		TextureColors = CurTexture.GetPixels();
	}

	void Update(){
		if(MouseCheck()){
			ColorUpdate();
		}

		if(Input.GetKey(KeyCode.R)){
			ReturnOrigin();
		}
	}
	
	public Color PainterColor = Color.black;
	Color[] TextureColors;
	void ColorUpdate(){
		CurTexture.SetPixels(TextureColors);
		CurTexture.Apply();
	    ShapeRenderer.material.mainTexture = CurTexture;
	}

	RaycastHit rayinfo;
	bool MouseCheck(){
		if(Input.GetMouseButton(0)){
			if(Physics.Raycast(MCamera.ScreenPointToRay(Input.mousePosition),out rayinfo)){
				Vector3 vec = (rayinfo.point - StartPos);

				// 0.1 × Length maps 10 world units from StartPos onto Length pixels: with Length
				// 256, a hit 2.5 units right gives x = 64. Rows also use Length, so the texture is
				// addressed as square.
				int x = (int)( vec.x*0.1f*Length);
				int y = (int)( vec.y*0.1f*Length);

				TextureColors[y*Length + x] = PainterColor;

				return true;
			}
		}
		return false;
	}

	void ReturnOrigin(){
		// Re-cloning the original also resets the paint buffer and both materials.
		CurTexture = (Texture2D)Instantiate(OriginTexture);
		TextureColors = CurTexture.GetPixels();
		ShapeRenderer.material.mainTexture = CurTexture;
		renderer.material.mainTexture = CurTexture;
	}
}
