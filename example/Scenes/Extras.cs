using System.Reflection;
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// The scripts that no menu scene holds: the powered craft with its two engine lights, the two
    /// beetles and the car the second one seeks, the J combo, two input fields with the TMP validators,
    /// the dropdown sample, the sun and a spinner.
    /// </summary>
    public static void Extras()
    {
        GameObject craft = Build.Obj("Player");
        Light[] lights = {
            Build.Obj("Player.engineLights", new Vector3(-1, 0, -2), null, craft).AddComponent<Light>(),
            Build.Obj("Player.engineLights", new Vector3(1, 0, -2), null, craft).AddComponent<Light>() };
        craft.AddComponent<Rigidbody>().useGravity = false;
        Wire(craft.AddComponent<Player>(), "engineLights", lights);

        TestBeete beete = Build.Script<TestBeete>(new Vector3(20, 0, 0));
        beete.anim = beete.gameObject.AddComponent<Animator>();
        Build.Script<TestBeetle2>(new Vector3(30, 0, 0)).gameObject.AddComponent<Animator>();
        Build.Obj("BeetleCar", new Vector3(36, 0, 8), "BeetleCar");

        // Each attack clip goes back to idle once played, as the Animator's controller would.
        Contro combo = Build.Script<Contro>(new Vector3(-20, 0, 0));
        combo.anim = combo.gameObject.AddComponent<Animator>();
        foreach (string attack in new[] { "testatk1", "testatk2", "testatk3" })
            combo.anim.AddEvent(attack, 0.4f, go => go.GetComponent<Animator>().Play("idle"));

        Build.Obj("DigitField").AddComponent<TMP_InputField>().inputValidator = new TMP_DigitValidator();
        Build.Obj("PhoneField").AddComponent<TMP_InputField>().inputValidator = new TMP_PhoneNumberValidator();

        DropdownSample sample = Build.Script<DropdownSample>();
        Wire(sample, "text", Build.Obj("DropdownSample.text").AddComponent<TextMeshProUGUI>());
        Wire(sample, "dropdownWithoutPlaceholder", Build.Obj("DropdownSample.dropdownWithoutPlaceholder").AddComponent<TMP_Dropdown>());
        TMP_Dropdown withPlaceholder = Build.Obj("DropdownSample.dropdownWithPlaceholder").AddComponent<TMP_Dropdown>();
        withPlaceholder.value = -1;
        Wire(sample, "dropdownWithPlaceholder", withPlaceholder);

        Build.Script<Sun>(new Vector3(0, 50, 0));
        Build.Script<rotate>(new Vector3(-20, 0, 10));

        // Sets a private serialized field, as the Inspector does.
        void Wire(Component script, string field, object value)
        {
            script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
        }
    }
}
