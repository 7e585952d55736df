/*
 * Checks values typed into forms against fixed formats, lengths and ranges, with one static method
 * per kind of field, and reports the first problem as readable text. Each Validate method takes
 * the field's display name, which is used only inside messages, and returns true with an empty
 * errorMessage or false with a message naming the field. Each IfNotBlank method accepts null,
 * empty or whitespace input and checks anything else. Checks inside a method run in a fixed order
 * and stop at the first failure. No state is kept between calls, and one async method fetches bank
 * details for an IFSC code over HTTP.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LifeCertificateApp.BusinessLogic
{
    public static class ValidationHelper
    {
        /// <summary>
        /// TryParseExact uses the invariant culture, so the separators must be slashes and day and
        /// month need two digits whatever the device culture. A day written without its leading
        /// zero fails, and so does a day that its month does not have. The parsed value is
        /// discarded, so a caller that needs the date must parse it again.
        /// </summary>
        public static bool ValidateDate(string validationFieldName, string input, out string errorMessage)
        {
            // The out parameter must be assigned on every path, so it is cleared first; a true
            // result therefore always comes with an empty message. The other methods below open
            // the same way.
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{validationFieldName} cannot be empty.";
                return false;
            }

            // Expected format: "dd/MM/yyyy"
            if (!DateTime.TryParseExact(input.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                errorMessage = $"{validationFieldName} is invalid. Please enter a valid date in dd/MM/yyyy format.";
                return false;
            }

            return true;
        }



        public static bool ValidateIfscCode(string ValidationFieldName,string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} cannot be empty.";
                return false;
            }

            // Regular expression for a valid IFSC code:
            // - 4 uppercase letters
            // - A literal zero ("0")
            // - 6 alphanumeric characters (uppercase letters or digits)
            string pattern = @"^[A-Z]{4}0[A-Z0-9]{6}$";

            // The input is trimmed and upper-cased before matching, so lower-case letters and
            // surrounding spaces still pass. For example " abcd0123xyz" becomes "ABCD0123XYZ":
            // four letters, the literal 0, then six letters or digits. The format checks further
            // down do not upper-case their input.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input.Trim().ToUpper(), pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. A valid IFSC code must be 4 capital letters, followed by 0, and then 6 alphanumeric characters (e.g., SBIN0000123).";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a string on every path: the response body when the status code is successful,
        /// the fixed text "Invalid IFSC Code" for any other status, or "Error: " followed by the
        /// exception message when the request or the body read throws. Callers therefore have to
        /// tell success from failure by the text itself, because nothing is thrown to them.
        /// </summary>
        public static async Task<string> GetBankDetailsFromIFSC(string ifscCode)
        {
            // A new client is created for each call and disposed when the method returns, which
            // happens only after the body has been read into a string.
            using var client = new HttpClient();
            var url = $"https://ifsc.razorpay.com/{ifscCode}";

            try
            {
                var response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync();
                    return data;
                }
                else
                {
                    return "Invalid IFSC Code";
                }
            }
            catch (Exception ex)
            {
                return $"Error: {ex.Message}";
            }
        }

        public static bool ValidateVoterIdNumber(string validationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{validationFieldName} cannot be empty.";
                return false;
            }

            // Voter ID must be three uppercase letters followed by 7 digits.
            string pattern = @"^[A-Z]{3}\d{7}$";

            // The input is trimmed but not upper-cased, so "abc1234567" fails while " ABC1234567 "
            // passes. In .NET, \d also matches decimal digits from other scripts, unlike the [0-9]
            // class used in the numeric checks below.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input.Trim(), pattern))
            {
                errorMessage = $"{validationFieldName} is invalid. A valid Voter ID must be 3 capital letters followed by 7 digits (e.g., ABC1234567).";
                return false;
            }

            return true;
        }

        public static bool ValidateUdidNumber(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} cannot be empty.";
                return false;
            }

            // UDID must be two capital letters followed by 16 digits.
            string pattern = @"^[A-Z]{2}\d{16}$";

            // The input is trimmed and matched case-sensitively: 2 capitals plus 16 digits gives
            // exactly 18 characters, and any other length fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input.Trim(), pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. A valid UDID must be 2 capital letters followed by 16 digits (e.g., MH1234567890123456).";
                return false;
            }

            return true;
        }

        public static bool ValidateAadhaarNumber(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Aadhaar: exactly 12 digits.
            string pattern = @"^\d{12}$";

            // The input is matched exactly as given, without trimming, so a leading or trailing
            // space or spaces between digit groups make it fail.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. A valid Aadhaar number must be exactly 12 digits.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input passes with an empty message. Anything else gets the same untrimmed 12-digit
        /// check as ValidateAadhaarNumber.
        /// </summary>
        public static bool ValidateAadhaarNumberIfNotBlank(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // Aadhaar: exactly 12 digits.
                string pattern = @"^\d{12}$";

                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} is invalid. A valid Aadhaar number must be exactly 12 digits.";
                    return false;
                }
            }

            return true;
        }

        public static bool ValidateGSTIN(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // GSTIN: 15-character format; first part comprised of 2-digit state code + 10-character alphanumeric business PAN.
            string pattern = @"^\d{2}[A-Z]{5}[0-9]{4}[A-Z]{1}[A-Z0-9]{1}Z[A-Z0-9]{1}$";

            // Positions 1–2 are digits, 3–7 capitals, 8–11 digits, 12 a capital, 13 a capital or
            // digit, 14 the literal Z and 15 a capital or digit: 2+5+4+1+1+1+1 = 15 characters.
            // Positions 3–12 have the same shape as the PAN pattern below. The input is neither
            // trimmed nor upper-cased, so lower-case letters fail.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. A valid GSTIN must consist of 15 characters: the first 2 digits as state code, next 10 as business PAN, 13th as entity code, 14th as 'Z', and 15th as checksum.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input passes. Any other value must match the same case-sensitive, untrimmed
        /// 15-character pattern as ValidateGSTIN.
        /// </summary>
        public static bool ValidateGSTINIfNotBlank(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // GSTIN: 15-character format; first part comprised of 2-digit state code + 10-character alphanumeric business PAN.
                string pattern = @"^\d{2}[A-Z]{5}[0-9]{4}[A-Z]{1}[A-Z0-9]{1}Z[A-Z0-9]{1}$";

                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} is invalid. A valid GSTIN must consist of 15 characters: the first 2 digits as state code, next 10 as business PAN, 13th as entity code, 14th as 'Z', and 15th as checksum.";
                    return false;
                }
            }

            return true;
        }

        public static bool ValidatePANNumber(string ValidationFieldName,string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // PAN: 10-character format - 5 uppercase letters, 4 digits, and 1 uppercase letter.
            string pattern = @"^[A-Z]{5}[0-9]{4}[A-Z]$";

            // Exactly ten characters, matched case-sensitively and untrimmed: five capitals, four
            // digits and one capital. "abcde1234f" fails because of its lower-case letters.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. A valid PAN must be 10 characters long with the first 5 characters as uppercase letters, the next 4 as digits, and the last as an uppercase letter.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input passes. Anything else is held to the same ten-character, case-sensitive PAN
        /// pattern.
        /// </summary>
        public static bool ValidatePANNumberIfNotBlank(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // PAN: 10-character format - 5 uppercase letters, 4 digits, and 1 uppercase letter.
                string pattern = @"^[A-Z]{5}[0-9]{4}[A-Z]$";

                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} is invalid. A valid PAN must be 10 characters long with the first 5 characters as uppercase letters, the next 4 as digits, and the last as an uppercase letter.";
                    return false;
                }
            }

            return true;
        }

        public static bool ValidateLatitudeString(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Must be a valid double within -90 and 90.
            string pattern = @"^(-?([0-8]?\d(\.\d+)?|90(\.0+)?))$";
            // The first branch covers 0 up to 89.x: for "89.75", [0-8]? takes 8, \d takes 9 and
            // ".75" is the fraction, so it passes. The second branch allows 90 only with zeros
            // after the point. "90.5" fails both branches: the first cannot start with 9 and then
            // use "0.5", and the second accepts only zeros after the point. "91" also fails. Only
            // a leading minus is accepted; a plus sign, a bare ".5", a trailing "5." and exponents
            // all fail.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. Latitude must be a number between -90 and 90.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input passes. Any other value must match the same text pattern for -90 to 90 as
        /// ValidateLatitudeString.
        /// </summary>
        public static bool ValidateLatitudeStringIfNotBlank(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // Must be a valid double within -90 and 90.
                string pattern = @"^(-?([0-8]?\d(\.\d+)?|90(\.0+)?))$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} is invalid. Latitude must be a number between -90 and 90.";
                    return false;
                }
            }

            return true;
        }

        public static bool ValidateLongitudeString(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Must be a valid double within -180 and 180.
            string pattern = @"^(-?(1[0-7]\d(\.\d+)?|180(\.0+)?|[0-9]?\d(\.\d+)?))$";
            // There are three branches: 100–179 with any fraction, 180 with only zeros after the
            // point, and 0–99 with any fraction. "179.99" matches the first and "180.0" the
            // second. "181" matches none, because "18" is not 1 followed by 0–7, it is not 180,
            // and the last branch takes at most two digits. "-180" passes through the optional
            // minus.
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} is invalid. Longitude must be a number between -180 and 180.";
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Blank input passes. Any other value goes through the same three-branch text pattern for
        /// -180 to 180.
        /// </summary>
        public static bool ValidateLongitudeStringIfNotBlank(string ValidationFieldName, string input, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // Must be a valid double within -180 and 180.
                string pattern = @"^(-?(1[0-7]\d(\.\d+)?|180(\.0+)?|[0-9]?\d(\.\d+)?))$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} is invalid. Longitude must be a number between -180 and 180.";
                    return false;
                }
            }

            return true;
        }

        public static bool ValidateDateInRange(DateTime inputDate, string ValidationFieldName,DateTime fromDate,DateTime toDate,out string  errorMessage)
        {
            errorMessage = string.Empty;
            // Only the .Date parts are compared, so times of day are ignored and both ends are
            // inclusive: an input at 23:59 on the toDate day passes. A reversed range is rejected
            // before the input is looked at, and its message does not name the field.
            if (fromDate.Date > toDate.Date)
            {
                errorMessage = "From-Date Cannot be Later Than To-Date.";
                return false;
            }

            if (inputDate.Date < fromDate.Date || inputDate.Date > toDate.Date)
            {
                errorMessage = $"{ValidationFieldName} must be between {fromDate:dd/MM/yyyy} and {toDate:dd/MM/yyyy}.";
                return false;
            }
            return true;
        }
   
        /// <summary>
        /// The comparison uses only the date part and is inclusive: an input on the same day as
        /// fromDate passes, and only earlier days fail. There is no upper bound.
        /// </summary>
        public static bool ValidateDateFrom(DateTime inputDate, string ValidationFieldName, DateTime fromDate, out string errorMessage)
        {

            errorMessage = string.Empty;

            // Ensure the input date is not earlier than 'fromDate'.
            if (inputDate.Date < fromDate.Date)
            {
                errorMessage = $"{ValidationFieldName} must be Later Than {fromDate:dd/MM/yyyy} ";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Length is checked on the raw string before the digit pattern. "12a" therefore fails at
        /// the digit step, and an 11-character string fails at the length step whatever it holds.
        /// Leading zeros are allowed, so "007" passes with the defaults. An untrimmed " 12" counts
        /// as 3 characters and then fails the digit pattern.
        /// </summary>
        public static bool ValidateNumericString(string ValidationFieldName,string input, out string errorMessage,
     int minLength = 1, int maxLength = 10)
        {
            errorMessage = string.Empty;

            // Check for null or whitespace.
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Check the length of the string.
            if (input.Length < minLength || input.Length > maxLength)
            {
                errorMessage = $"{ValidationFieldName} must be between {minLength} and {maxLength} characters.";
                return false;
            }

            // Check that the string contains only numeric characters.
            string pattern = @"^[0-9]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} contains invalid characters. Only numeric characters (0-9) are allowed.";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Runs the same three checks as ValidateNumericString and then compares the value. For
        /// example, "0042" with MinValue 50 is read as 42, which is less than 50, so it fails with
        /// "… Less than 50." The [0-9] pattern means Convert.ToInt64 sees only ASCII digits. Any
        /// length up to 18 fits in a long, but if a caller raises maxLength to 19 or more, a larger
        /// value makes Convert.ToInt64 throw OverflowException instead of returning false.
        /// </summary>
        public static bool ValidateNumericStringMinValue(string ValidationFieldName, string input, out string errorMessage, int MinValue,
        int minLength = 1, int maxLength = 10)
        {
            errorMessage = string.Empty;

            // Check for null or whitespace.
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Check the length of the string.
            if (input.Length < minLength || input.Length > maxLength)
            {
                errorMessage = $"{ValidationFieldName} must be between {minLength} and {maxLength} characters.";
                return false;
            }

            // Check that the string contains only numeric characters.
            string pattern = @"^[0-9]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} contains invalid characters. Only numeric characters (0-9) are allowed.";
                return false;
            }

            // Read as a long, so a ten-digit value above int.MaxValue such as "9999999999" is
            // compared rather than overflowing.
            if (Convert.ToInt64(input) < MinValue)
            {
                errorMessage = $"{ValidationFieldName} Less than {MinValue}.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same presence, length and digit checks, then an upper bound that is inclusive.
        /// "100" with MaxValue 100 passes, while "150" fails with "… Greater than 100."
        /// </summary>
        public static bool ValidateNumericStringMaxValue(string ValidationFieldName, string input, out string errorMessage, int MaxValue,
          int minLength = 1, int maxLength = 10)
        {
            errorMessage = string.Empty;

            // Check for null or whitespace.
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Check the length of the string.
            if (input.Length < minLength || input.Length > maxLength)
            {
                errorMessage = $"{ValidationFieldName} must be between {minLength} and {maxLength} characters.";
                return false;
            }

            // Check that the string contains only numeric characters.
            string pattern = @"^[0-9]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} contains invalid characters. Only numeric characters (0-9) are allowed.";
                return false;
            }

            // Read as a long here too, for ten-digit values above int.MaxValue.
            if (Convert.ToInt64(input) > MaxValue)
            {
                errorMessage = $"{ValidationFieldName} Greater than {MaxValue}.";
                return false;
            }


            return true;
        }

        /// <summary>
        /// Both bounds are inclusive: "50" with MinValue 50 and MaxValue 100 passes, and "49" and
        /// "101" fail with the same message. If MinValue is greater than MaxValue, every value
        /// fails one side or the other. The string is converted twice, once for each comparison.
        /// </summary>
        public static bool ValidateNumericStringMinMaxValue(string ValidationFieldName, string input, out string errorMessage, int MinValue,int MaxValue,
       int minLength = 1, int maxLength = 10)
        {
            errorMessage = string.Empty;

            // Check for null or whitespace.
            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Check the length of the string.
            if (input.Length < minLength || input.Length > maxLength)
            {
                errorMessage = $"{ValidationFieldName} must be between {minLength} and {maxLength} characters.";
                return false;
            }

            // Check that the string contains only numeric characters.
            string pattern = @"^[0-9]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} contains invalid characters. Only numeric characters (0-9) are allowed.";
                return false;
            }

            // Read as a long here too, for ten-digit values above int.MaxValue.
            if (Convert.ToInt64(input) > MaxValue || Convert.ToInt64(input) < MinValue)
            {
                errorMessage = $"{ValidationFieldName} Not Between {MinValue} and {MaxValue}.";
                return false;
            }


            return true;
        }



        /// <summary>
        /// Checks only presence and length; any characters are allowed. Length counts the untrimmed
        /// string, so "  ab" has 4 characters and passes the default minimum of 3, while "Al" fails
        /// it.
        /// </summary>
        public static bool ValidateString(string ValidationFieldName, string input, out string errorMessage,
                                     int minLength = 3, int maxLength = 100)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            if (input.Length < minLength || input.Length > maxLength)
            {
                // Some fields(e.g., names/addresses) may need minimum length checks:                    
                errorMessage = $"{ValidationFieldName} Must Be Between {minLength} And {maxLength} Characters.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input passes. Anything else must pass the length check and then contain only ASCII
        /// letters, spaces and hyphens, so "Flat 2" fails because of its digit, and so do accented
        /// letters.
        /// </summary>
        public static bool ValidateStringIfNotBlank(string ValidationFieldName, string input, out string errorMessage,
                                     int minLength = 3, int maxLength = 100)
        {
            errorMessage = string.Empty;

            if (!string.IsNullOrWhiteSpace(input))
            {
                if (input.Length < minLength || input.Length > maxLength)
                {
                    // Some fields(e.g., names/addresses) may need minimum length checks:                    
                    errorMessage = $"{ValidationFieldName} Must Be Between {minLength} And {maxLength} Characters.";
                    return false;
                }

                string pattern = @"^[a-zA-Z \-]+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} Contains Invalid Characters. Only Alphanumeric Characters And Spaces Are Allowed.";
                    return false;
                }


            }

            return true;
        }

        /// <summary>
        /// Length is checked before characters. The allowed set is ASCII letters, digits, spaces
        /// and hyphens, so "Block-7 A" passes.
        /// </summary>
        public static bool ValidateStringAlphaNumeric(string ValidationFieldName, string input, out string errorMessage,
                                  int minLength = 3, int maxLength = 100)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(input))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            if (input.Length < minLength || input.Length > maxLength)
            {
                // Some fields(e.g., names/addresses) may need minimum length checks:                    
                errorMessage = $"{ValidationFieldName} Must Be Between {minLength} And {maxLength} Characters.";
                return false;
            }

            string pattern = @"^[a-zA-Z0-9 \-]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
            {
                errorMessage = $"{ValidationFieldName} Contains Invalid Characters. Only Alphanumeric Characters And Spaces Are Allowed.";
                return false;
            }

            return true;
        }

        public static bool ValidateStringAlphaNumericIfNotBlank(string ValidationFieldName, string input, out string errorMessage,
                                    int minLength = 3, int maxLength = 100)
        {
            errorMessage = string.Empty;

            if (!string.IsNullOrWhiteSpace(input))
            {
                if (input.Length < minLength || input.Length > maxLength)
                {
                    // Some fields(e.g., names/addresses) may need minimum length checks:                    
                    errorMessage = $"{ValidationFieldName} Must Be Between {minLength} And {maxLength} Characters.";
                    return false;
                }

                // This pattern has no hyphen, so "AB-12" passes ValidateStringAlphaNumeric but
                // fails here.
                string pattern = @"^[a-zA-Z0-9 ]+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(input, pattern))
                {
                    errorMessage = $"{ValidationFieldName} Contains Invalid Characters. Only Alphanumeric Characters And Spaces Are Allowed.";
                    return false;
                }


            }

            return true;
        }

        /// <summary>
        /// Checks run in this order: present, exact length, digits only, then the leading-zero
        /// rule. Because length comes first, "+91" followed by ten digits (13 characters) is
        /// reported as the wrong length rather than as containing a non-digit. "0987654321" passes
        /// the first three checks and fails the last unless allowLeadingZero is true. Spaces count
        /// toward the length.
        /// </summary>
        public static bool ValidateMobileNumber(string ValidationFieldName, string mobileNumber, out string errorMessage, int MobileNoLength = 10, bool allowLeadingZero = false)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(mobileNumber))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // Ensure the length matches the required number of digits.
            if (mobileNumber.Length != MobileNoLength)
            {
                errorMessage = $"{ValidationFieldName} Must Be Of {MobileNoLength} Digits.";
                return false;
            }

            // Check that only digits are present.
            string digitsPattern = @"^[0-9]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(mobileNumber, digitsPattern))
            {
                errorMessage = $"{ValidationFieldName} Can Only Contain Digits.";
                return false;
            }

        

            // Optionally check that the number doesn't start with zero.
            if (!allowLeadingZero && mobileNumber.StartsWith("0"))
            {
                errorMessage = $"{ValidationFieldName} Cannot Start With Zero.";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Blank input passes. Any other value goes through the same length, digit and leading-zero
        /// checks, in the same order, as ValidateMobileNumber.
        /// </summary>
        public static bool ValidateMobileNumberIfNotBlank(string ValidationFieldName, string mobileNumber, out string errorMessage, int MobileNoLength = 10, bool allowLeadingZero = false)
        {
            errorMessage = string.Empty;

            if (!string.IsNullOrWhiteSpace(mobileNumber))
            {
                // Ensure the length matches the required number of digits.
                if (mobileNumber.Length != MobileNoLength)
                {
                    errorMessage = $"{ValidationFieldName} Must Be Of {MobileNoLength} Digits.";
                    return false;
                }
           
                // Check that only digits are present.
                string digitsPattern = @"^[0-9]+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(mobileNumber, digitsPattern))
                {
                    errorMessage = $"{ValidationFieldName} Can Only Contain Digits.";
                    return false;
                }

                // Optionally check that the number doesn't start with zero.
                if (!allowLeadingZero && mobileNumber.StartsWith("0"))
                {
                    errorMessage = $"{ValidationFieldName} Cannot Start With Zero.";
                    return false;
                }

            }
            

            

            return true;
        }

        public static bool ValidateEmail(string ValidationFieldName, string email, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(email))
            {
                errorMessage = $"{ValidationFieldName} Cannot Be Empty.";
                return false;
            }

            // This pattern checks for a basic email format:
            // one or more non-whitespace, non-@ characters, followed by '@',
            // then one or more non-whitespace, non-@ characters, followed by a '.',
            // and finally one or more non-whitespace, non-@ characters.
            string pattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(email, pattern))
            {
                errorMessage = $"{ValidationFieldName} Is Not In A Valid Format.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input passes. Anything else must match the same single-@, dotted-domain pattern as
        /// ValidateEmail.
        /// </summary>
        public static bool ValidateEmailIfNotBlank(string ValidationFieldName, string email, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (!string.IsNullOrWhiteSpace(email))
            {
                // This pattern checks for a basic email format:
                // one or more non-whitespace, non-@ characters, followed by '@',
                // then one or more non-whitespace, non-@ characters, followed by a '.',
                // and finally one or more non-whitespace, non-@ characters.
                string pattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(email, pattern))
                {
                    errorMessage = $"{ValidationFieldName} Is Not In A Valid Format.";
                    return false;
                }
            }


            return true;
        }
    }
}
