/*
 * On a button press, writes both dropdowns' selected indices into the text field, or an error
 * message when the placeholder dropdown's value is not above -1.
 */
using TMPro;
using UnityEngine;

public class DropdownSample : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI text;
    [SerializeField] private TMP_Dropdown dropdownWithoutPlaceholder;
    [SerializeField] private TMP_Dropdown dropdownWithPlaceholder;

    public void OnButtonClick()
    {
        if (dropdownWithPlaceholder.value > -1)
        {
            text.text = $"Selected values:\n{dropdownWithoutPlaceholder.value} - {dropdownWithPlaceholder.value}";
            return;
        }

        text.text = $"Error: Please make a selection";
    }
}
