using UnityEngine;
 
public class PlayerWasHitScreen : MonoBehaviour 
{

    //kick backwards;
    public Transform TransformToKick;
    public float FlashReductionSpeed = 1f;
    public float KickBackForce = -5;

    private Renderer ren;       //The renderer of the flashScreenQuad
    private Color flashColor;   //The color of the flashScreenQuad
    private Color startColor;   //The color of the flashScreenQuad
    private Material mat;       //The material of the flashScreenQuad 
    private float angle;
    private float target;
    private Vector3 eulerAngle;


	void Awake () 
	{
		ren = gameObject.GetComponent<Renderer>();      // The renderer of the flashScreenQuad 
		mat = gameObject.GetComponent<Renderer>().material;        // The material of the flashScreenQuad 
        startColor = mat.GetColor("_Color");

        PlayerClass.PlayerWasHit = new PlayerClass.PlayerHited(PlayerHit);
	}

    public void PlayerHit()
    {
        //сброс до старта
        mat.SetColor("_Color", startColor);
        flashColor = startColor;
        ren.enabled = true;
        target = KickBackForce;//kick back
    }
	
	void Update () 
	{
        #region flash on screen

        if (flashColor.a > 0.0f) // If the flash alpha value is higher than 0...
        {
            flashColor.a -= FlashReductionSpeed * Time.deltaTime; // Reduct flash alpha value by flashReductionSpeed stat over time
            mat.SetColor("_Color", flashColor);     //Set flashScreenQuad material color to alphaed color
        }
        else
            ren.enabled = false;

        #endregion

        #region kick backwards

        if (target == 0)
            angle = Mathf.LerpAngle(angle, target, 2f * Time.deltaTime);
        else
            angle = Mathf.MoveTowards(angle, target, 200 * Time.deltaTime);
        eulerAngle = TransformToKick.localEulerAngles;
        eulerAngle.x = angle;
        TransformToKick.localEulerAngles = eulerAngle;
        if (angle == target)
            target = 0;

        #endregion
    }
}
