/*
 * Drives the Extras scene's sample behaviours by holding and tapping keys, waiting in game time
 * and reading component state through Play.Get. The samples are the powered craft, the beetles,
 * the attack combo, the input validators, the dropdown sample and the spinning objects.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class ExtrasTests
{
    [Fact]
    public void TheCraftPowersOnWithPThrustsUpToMaxSpeedAndPowersOff()
    {
        Play.Start("Extras");
        Light light = Play.Get<Light>("Player.engineLights");
        Rigidbody rb = Play.Get<Rigidbody>("Player");
        Assert.Equal(0f, light.intensity);
        // Before P powers the craft on, thrust input leaves it motionless.
        Play.Do("hold Keypad8", "wait 0.2", "release Keypad8");
        Assert.Equal(Vector3.zero, rb.velocity);

        Play.Do("key P");
        Assert.Equal(1f, light.intensity);
        Play.Do("hold Keypad8", "wait 2");
        // Two seconds of forward thrust reaches 5000, checked to one decimal place, along +z.
        Assert.Equal(5000f, rb.velocity.magnitude, 1);
        Assert.True(rb.velocity.z > 0);
        Assert.InRange(light.intensity, 4.9f, 5f);

        // Reverse thrust for half a second brings forward speed down into 2000 to 3000, and the
        // light dims with it.
        Play.Do("release Keypad8", "hold Keypad2", "wait 0.5");
        Assert.InRange(rb.velocity.z, 2000f, 3000f);
        Assert.InRange(light.intensity, 1.5f, 3f);

        Play.Do("release Keypad2", "key P");
        Assert.Equal(0f, light.intensity);
    }

    [Fact]
    public void PowerOffWithThrustOrAPitchHeldLeavesTheCraftCoasting()
    {
        Play.Start("Extras");
        Rigidbody rb = Play.Get<Rigidbody>("Player");
        // P turns power off while thrust is still held; with nothing acting afterwards, velocity
        // must stay exactly the same over the next second.
        Play.Do("key P", "hold Keypad8", "wait 0.1", "key P", "release Keypad8");
        Vector3 velocity = rb.velocity;
        Play.Do("wait 1");
        Assert.Equal(velocity, rb.velocity);
        // nor does a pitch held at the toggle keep the turning assist pushing
        Play.Do("key P", "hold S", "wait 0.3", "key P", "release S");
        velocity = rb.velocity;
        Play.Do("wait 1");
        Assert.Equal(velocity, rb.velocity);
    }

    [Fact]
    public void WAndSPitchAAndDRollAndATurnWithoutThrustGetsTheAssist()
    {
        Play.Start("Extras");
        Transform craft = Play.Get<Transform>("Player");
        Rigidbody rb = Play.Get<Rigidbody>("Player");
        Play.Do("key P", "hold A", "wait 0.2", "release A");
        // A rolls the craft so its up vector leans to -x; D held twice as long rolls it past level
        // to +x.
        Assert.True((craft.rotation * Vector3.up).x < 0);
        Play.Do("hold D", "wait 0.4", "release D");
        Assert.True((craft.rotation * Vector3.up).x > 0);
        Play.Do("hold S", "wait 0.2", "release S");
        Assert.True(craft.forward.y > 0);
        Play.Do("hold W", "wait 0.4");
        Assert.True(craft.forward.y < 0);
        // Rotation alone never moves the craft, since no thrust has been applied yet.
        Assert.Equal(Vector3.zero, rb.velocity);

        Play.Do("release W", "hold Keypad8", "wait 0.1", "release Keypad8");
        Vector3 before = rb.velocity;
        Play.Do("hold S", "wait 0.6");
        // Once the craft has some velocity, holding a pitch key turns that velocity toward the
        // nose and speeds it up.
        Assert.True(Vector3.Angle(rb.velocity, craft.forward) < Vector3.Angle(before, craft.forward));
        Assert.True(rb.velocity.magnitude > before.magnitude);
    }

    [Fact]
    public void TheBeetleDrivesAndTheSecondSeeksTheCarUntilWithinOne()
    {
        Play.Start("Extras");
        TestBeete beete = Play.Get<TestBeete>("TestBeete");
        Transform seeker = Play.Get<Transform>("TestBeetle2");
        Transform car = Play.Get<Transform>("BeetleCar");
        float z = beete.transform.position.z;
        Play.Do("wait 2");
        // The driving beetle covers 2 units in 2 seconds along z, checked to two decimal places.
        Assert.Equal(2f, beete.transform.position.z - z, 2);
        Assert.True(beete.anim.GetBool("Go"));
        Assert.True(seeker.GetComponent<Animator>().GetBool("Go"));
        Vector3 to = car.position - seeker.position;
        // The seeker faces the car to within 0.1 degrees, and later stops just inside one unit of
        // it.
        Assert.True(Vector3.Angle(seeker.forward, to) < 0.1f);
        Play.Do("wait 10");
        Assert.InRange(Vector3.Distance(seeker.position, car.position), 0.97f, 1f);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void JPlaysTheThreeAttacksInTurnAndAPauseStartsOver()
    {
        Play.Start("Extras");
        Animator anim = Play.Get<Animator>("Contro");
        foreach (string attack in new[] { "testatk1", "testatk2", "testatk3", "testatk1", "testatk2" })
        {
            Play.Do("key J");
            Assert.Equal(attack, anim.CurrentState);
        }
        // A 0.6 s pause between presses resets the combo to the first attack.
        Play.Do("wait 0.6", "key J");
        Assert.Equal("testatk1", anim.CurrentState);
    }

    [Fact]
    public void TheValidatorsKeepDigitsAndFormatAPhoneNumber()
    {
        Play.Start("Extras");
        // The phone input holds eleven digits, 12345678901; only the first ten appear, formatted
        // as (123) 456-7890.
        Play.Do("type DigitField 4a5-b6", "type PhoneField 12x34567890y1");
        Assert.Equal("456", Play.Get<TMP_InputField>("DigitField").text);
        Assert.Equal("(123) 456-7890", Play.Get<TMP_InputField>("PhoneField").text);
    }

    [Fact]
    public void TheDropdownButtonNeedsAChoiceInThePlaceholderDropdown()
    {
        Play.Start("Extras");
        TextMeshProUGUI text = Play.Get<TextMeshProUGUI>("DropdownSample.text");
        Play.Do("choose DropdownSample.dropdownWithoutPlaceholder 1", "click DropdownSample OnButtonClick");
        Assert.Equal("Error: Please make a selection", text.text);
        // Index 0 in the placeholder dropdown counts as a choice; the report lists the other
        // dropdown's 1 first, then this 0.
        Play.Do("choose DropdownSample.dropdownWithPlaceholder 0", "click DropdownSample OnButtonClick");
        Assert.Equal("Selected values:\n1 - 0", text.text);
    }

    [Fact]
    public void SunAndRotateTurnAtTheirSpeeds()
    {
        Play.Start("Extras");
        Transform sun = Play.Get<Transform>("Sun");
        Transform spinner = Play.Get<Transform>("rotate");
        Vector3 sunForward = sun.forward, spinnerUp = spinner.rotation * Vector3.up;
        Play.Do("wait 3");
        // Over 3 seconds the sun turns 30 degrees, 10 a second, and the spinner 60, 20 a second,
        // each checked to one decimal place.
        Assert.Equal(30f, Vector3.Angle(sunForward, sun.forward), 1);
        Assert.Equal(60f, Vector3.Angle(spinnerUp, spinner.rotation * Vector3.up), 1);
    }
}
