/*
 * Switches the scene to a second lighting setup once the vehicle passes a distance on its path.
 * Start finds the light and the vehicle by tag and records the starting colours. Update compares
 * the path distance to TriggerDistance each frame and applies the target colours one time.
 */
using UnityEngine;
using WhiteCat.Paths;

public class LightingController : MonoBehaviour
{
    [Header("References")]
    [Header("Kombi")]
    public MoveAlongPathWithSpeed KombiPath;
    public float KombiDistance;

    [Header("Main Directional Light")]
    public Light MainDirectionalLight;
    public Color MainCurrentColor;
    public Color MainTargetColor;

    [Header("Scene lighting")]
    public Color SceneCurrentAmbient;
    public Color SceneTargetAmbient;


    private bool _isLightAdjusted;

    [Header("Trigger Distance")]
    public float TriggerDistance = 3350;

    void Start()
    {
        // Both tag lookups assume the tagged objects exist when Start runs.
        MainDirectionalLight = GameObject.FindGameObjectWithTag("Main Directional Light").GetComponent<Light>();
        MainCurrentColor = MainDirectionalLight.color;
        SceneCurrentAmbient = RenderSettings.ambientSkyColor;

        if (KombiPath == null)
        {
            KombiPath = GameObject.FindGameObjectWithTag("Kombi").GetComponent<MoveAlongPathWithSpeed>();
        }
    }

    void Update()
    {
        KombiDistance = KombiPath.distance;

        // _isLightAdjusted makes the change one-way: falling back below TriggerDistance does not
        // restore MainCurrentColor or SceneCurrentAmbient.
        if (KombiDistance > TriggerDistance && !_isLightAdjusted)
        {
            _isLightAdjusted = true;
            MainDirectionalLight.color = MainTargetColor;
            RenderSettings.ambientSkyColor = SceneTargetAmbient;
        }
    }
}
