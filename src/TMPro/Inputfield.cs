/*
 * Two input validators that decide, one typed character at a time, what a TextMesh Pro input field
 * keeps. Each Validate gets the current text and caret position by reference, may rewrite both,
 * and returns the character it accepted or (char)0 when it refuses it. The digit validator appends
 * any character from 0 to 9 and moves the caret on by one. The phone validator also accepts only
 * digits, but it builds the pattern "(nnn) nnn-nnnn" as the text grows, adding the brackets, space
 * and dash itself and moving the caret past them.
 */
using UnityEngine;
using TMPro;

namespace TMPro
{
    [System.Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // The digit is appended at the end of the text whatever pos holds, and pos then moves
            // on by exactly one.
            if (ch >= '0' && ch <= '9')
            {
                text += ch;
                pos += 1;
                return ch;
            }

            // Any other character leaves text and pos untouched.
            return (char)0;
        }
    }

    // Example of a custom input validation that handles advanced processing of newly input characters.
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Logs on every call, before the digit check runs.
            Debug.Log("Trying to validate...");
            // We do our own processing in this input validator so we can better control the resulting text.
            if (ch < '0' || ch > '9')
                return (char)0;

            // The result depends only on the current length. Only the pass where i equals length
            // appends, but every pass sets pos, so pos ends at the value of the last case reached.
            // E.g. with empty text and '5', case 0 gives "(5" and pos 2. At length 3, case 3 gives
            // "(555) " and pos 6. At length 8, case 8 adds the digit plus "-" and sets pos 10.
            int length = text.Length;

            // This new phone number validation allows users to edit their phone number without having existing numbers in the input field automatically re-formatted.
            for (int i = 0; i < length + 1; i++)
            {
                // Cases 4, 5 and 9 handle text that stops just before a separator, as when one was
                // deleted, so the separator is added ahead of the digit. At 14 characters or more
                // no case matches the last pass, so the text is left as it is and pos ends at 14,
                // yet ch is still returned.
                switch (i)
                {
                    case 0:
                        if (i == length)
                            text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == length)
                            text += ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == length)
                            text += ch;
                        pos = 3;
                        break;
                    case 3:
                        if (i == length)
                            text += ch + ") ";
                        pos = 6;
                        break;
                    case 4:
                        if (i == length)
                            text += ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == length)
                            text += " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == length)
                            text += ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == length)
                            text += ch;
                        pos = 8;
                        break;
                    case 8:
                        if (i == length)
                            text += ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length)
                            text += "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == length)
                            text += ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == length)
                            text += ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == length)
                            text += ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == length)
                            text += ch;
                        pos = 14;
                        break;
                }
            }

            return ch;
        }
    }
}
