/*
 * Physics-driven craft controller with an on/off power state. Update reads the power key, reads
 * rotation keys and keypad thrust only while powered, and eases the engine lights. FixedUpdate
 * applies the stored thrust, caps the speed, then adds a steering assist. The two loops share
 * currentThrustInput and rotationInput, which are zeroed on every power toggle.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    [Header("Power System")]
    [SerializeField] private bool startPoweredOn = false;
    private bool isPoweredOn;
    [SerializeField] private KeyCode powerKey = KeyCode.P;

    [Header("Movement Settings")]
    [SerializeField] private float rotationSpeed = 100f;
    [SerializeField] private float thrustForce = 500f;
    [SerializeField] private float maxSpeed = 5000f;
    [SerializeField] private float directionalAssistForce = 50f; // 方向辅助力

    [Header("Light Effects")]
    [SerializeField] private Light[] engineLights;
    [SerializeField] private float lightIntensityMax = 5f;
    [SerializeField] private float lightChangeSpeed = 2f;
    private float baseLightIntensity;

    private Rigidbody rb;
    private float currentThrustInput;
    private float targetLightIntensity;
    private Vector3 rotationInput; // 旋转方向输入

    void Awake()
    {
        rb = GetComponent<Rigidbody>();
        // With zero drag, only forces and the ClampMaxSpeed cap change the body's speed once
        // thrust stops.
        rb.drag = 0;
        InitializePowerState();
    }

    void Update()
    {
        HandlePowerToggle();
        
        if (isPoweredOn)
        {
            HandleRotationInput();
            HandleThrustInput();
        }
        
        UpdateEngineLights();
    }

    void FixedUpdate()
    {
        ApplyThrust();
        ClampMaxSpeed();
        ApplyDirectionalAssist();
    }

    #region Power System
    void InitializePowerState()
    {
        isPoweredOn = startPoweredOn;
        // Base light level is 1 when powered and 0 when not. While on, UpdateEngineLights never
        // aims below this base.
        baseLightIntensity = isPoweredOn ? 1f : 0f;
        UpdateEngineLightsImmediate();
    }

    void HandlePowerToggle()
    {
        if (Input.GetKeyDown(powerKey))
        {
            isPoweredOn = !isPoweredOn;
            baseLightIntensity = isPoweredOn ? 1f : 0f;
            // Input is read only while on: what was held at the toggle must not drive it while off.
            currentThrustInput = 0;
            rotationInput = Vector3.zero;
            UpdateEngineLightsImmediate();
        }
    }
    #endregion

    #region Movement System
    void HandleRotationInput()
    {
        if (!isPoweredOn) return;

        // 输入方向计算
        float verticalInput = Input.GetKey(KeyCode.W) ? 1 : 
                             Input.GetKey(KeyCode.S) ? -1 : 0;
        // If both keys of a pair are held, W wins over S and D over A. W/S turn about the local x
        // axis and A/D about z; at 100 degrees per second and a 0.02 s frame, each step is 2
        // degrees.
        float horizontalInput = Input.GetKey(KeyCode.D) ? -1 : 
                               Input.GetKey(KeyCode.A) ? 1 : 0;
        
        rotationInput = new Vector3(verticalInput, 0, horizontalInput);
        Vector3 rotateAmount = new Vector3(verticalInput, 0, horizontalInput) 
                              * rotationSpeed * Time.deltaTime;
        rb.MoveRotation(rb.rotation * Quaternion.Euler(rotateAmount));
    }

    void ApplyDirectionalAssist()
    {
        // 当没有推力输入时添加辅助力帮助转向
        if (currentThrustInput == 0 && rotationInput.magnitude > 0)
        {
            // With no thrust and a turn key held, this pushes along the new facing once it differs
            // from velocity by over 10 degrees. The push scales with the angle: 90 degrees gives
            // 0.5, so 25 with the default force of 50.
            float yawAngle = Vector3.Angle(rb.velocity.normalized, transform.forward);
            if (yawAngle > 10f) // 角度差超过10度时开始辅助
            {
                float assistFactor = Mathf.Clamp01(yawAngle / 180f);
                rb.AddForce(transform.forward * directionalAssistForce * assistFactor);
            }
        }
    }

    void HandleThrustInput()
    {
        currentThrustInput = 0;
        
        if (!isPoweredOn) return;

        if (Input.GetKey(KeyCode.Keypad8))
        {
            // In ApplyThrust this 10 multiplies thrustForce, so full forward is a force of 5000
            // with the default 500, applied every physics step.
            currentThrustInput = 10f; // 强制向前推力
        }
        else if (Input.GetKey(KeyCode.Keypad2))
        {
            currentThrustInput = -10f; // 强制向后推力
        }

        // Only forward thrust raises the light target. Reverse or no thrust sets it to 0, which
        // leaves the base level.
        targetLightIntensity = currentThrustInput > 0 ? lightIntensityMax : 0f;
    }

    void ApplyThrust()
    {
        if (currentThrustInput != 0)
        {
            Vector3 thrustDirection = currentThrustInput > 0 
                ? transform.forward 
                : -transform.forward;
                
            rb.AddForce(thrustDirection * thrustForce * Mathf.Abs(currentThrustInput));
        }
    }

    void ClampMaxSpeed()
    {
        if (rb.velocity.magnitude > maxSpeed)
        {
            rb.velocity = rb.velocity.normalized * maxSpeed;
        }
    }
    #endregion

    #region Lighting System
    void UpdateEngineLightsImmediate()
    {
        foreach (var light in engineLights)
        {
            light.intensity = baseLightIntensity;
        }
    }

    void UpdateEngineLights()
    {
        // Each frame, Lerp closes the fraction lightChangeSpeed × deltaTime of the gap, e.g. 2 ×
        // 0.016 = 0.032, so the lights ease toward the target. While off, the thrust target is
        // ignored.
        float finalIntensity = isPoweredOn 
            ? Mathf.Max(baseLightIntensity, targetLightIntensity) 
            : baseLightIntensity;

        foreach (var light in engineLights)
        {
            light.intensity = Mathf.Lerp(
                light.intensity, 
                finalIntensity, 
                lightChangeSpeed * Time.deltaTime
            );
        }
    }
    #endregion
}
