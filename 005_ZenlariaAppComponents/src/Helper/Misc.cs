/*
 * Holds two unrelated helpers. Misc turns enum values into their Description text and date-like
 * objects into zero-padded month/day/year strings. PhoneNumber parses its input once, in the
 * constructor: ParsePhoneNumberString cuts off an extension with ExtractExtension, keeps only
 * digits via GetDigits, takes the suffix, prefix, area code and country code from the right, and
 * sets ParseSuccessful. The two FormattedDisplay overloads read those parts to build display text,
 * fully hidden, partly masked or in full, the user overload also checking group membership. Only
 * en-US has logic; any other culture logs a warning and reruns as en-US.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Microsoft.VisualBasic;

namespace Zenlaria.App.Components.Helper
{
    /// <summary>
    /// Stateless helpers; both methods are static and need no instance.
    /// </summary>
    public class Misc
    {
        /// <summary>
        /// Looks up the enum member's field by name and returns its first DescriptionAttribute
        /// text, falling back to the plain name.
        /// </summary>
        public static string GetEnumDescription(Enum enumConstant)
        {
            // GetField returns null when the value's ToString is not a single field name, as for
            // an undefined number or a combination of flags such as "A, B"; the else branch then
            // returns that text.
            var fi = enumConstant.GetType().GetField(enumConstant.ToString());
            if (fi != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                return (attributes.Length > 0) ? attributes[0].Description : enumConstant.ToString();
            }
            else
            {
                return enumConstant.ToString();
            }
        }
        /// <summary>
        /// Accepts any object; anything Visual Basic's Information.IsDate rejects gives an empty
        /// string instead of an exception.
        /// </summary>
        public static string HumanDate(object objDate)
        {
            if (Information.IsDate(objDate))
            {
                objDate = Convert.ToDateTime(objDate);
                // DatePart reads day, month and year separately; the week-start arguments only
                // matter for week intervals, so they do not change these three parts.
                var intDay = Convert.ToInt32(DateAndTime.DatePart(DateInterval.Day, Convert.ToDateTime(objDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
                var intMonth = Convert.ToInt32(DateAndTime.DatePart(DateInterval.Month, Convert.ToDateTime(objDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
                var intYear = DateAndTime.DatePart(DateInterval.Year, Convert.ToDateTime(objDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                // Pads day and month to two digits by hand: a month of 3 and a day of 5 become 03
                // and 05. The year is not padded, and the separator is always a literal "/",
                // unlike the culture-dependent DateTimeFormatter methods.
                var strDay = intDay >= 10 ? intDay.ToString() : "0" + intDay;
                var strMonth = intMonth >= 10 ? intMonth.ToString() : "0" + intMonth;
                return strMonth + "/" + strDay + "/" + intYear;
            }

            return string.Empty;
        }



    }

    #region Parese, validate, and format phone number into human readable format.



    /// <summary>
    /// Parsing runs once in the constructor and fills the part properties below; their setters are
    /// protected, so outside code only reads them, and FormattedDisplay turns them back into text.
    /// </summary>
    public class PhoneNumber
    {
        /// <summary>
        /// Construct using current environment culture as probable culture for format and parsing assistance.
        /// </summary>
        /// <param name="input">The phone number, which may be formatted or is a simple ten digit number that could have an extension.</param>
        public PhoneNumber(string input, Serilog.ILogger logger)
        {
            // ParseSuccessful starts false and UnparsedInput is stored before parsing, so both
            // hold meaningful values even when parsing throws and the error is swallowed.
            ParseSuccessful = false;
            UnparsedInput = input;
            // Uses the current thread's culture; only en-US has its own parsing, and any other
            // culture is parsed as en-US after a warning.
            CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            ParsePhoneNumberString(input, culture, logger);
        }

        /// <summary>
        /// Construct using the customer's probable culture for format and parsing assistance.
        /// </summary>
        /// <param name="input">The phone number, which may be formatted or is a simple ten digit number that could have an extension.</param>
        /// <param name="culture">The customer's culture.</param>
        public PhoneNumber(string input, CultureInfo culture, Serilog.ILogger logger)
        {
            // Same as the other constructor, but the caller picks the culture; a name other than
            // en-US still ends up parsed as en-US.
            ParseSuccessful = false;
            UnparsedInput = input;
            ParsePhoneNumberString(input, culture, logger);
        }

        /// <summary>
        /// Gets the country code of the phone number (if exists)
        /// </summary>
        public string CountryCode { get; protected set; }

        /// <summary>
        /// Gets the area code (i.e. (200)) of the phone number (if exists)
        /// </summary>
        public string AreaCode { get; protected set; }

        /// <summary>
        /// Gets the prefix (the first three digits after the area code) of the phone number (if exists)
        /// </summary>
        public string Prefix { get; protected set; }

        /// <summary>
        /// The last four digits of the phone number (if exists).
        /// </summary>
        public string Suffix { get; protected set; }

        /// <summary>
        /// Gets the extension of the phone number (if exists)
        /// </summary>
        public string Extension { get; protected set; }

        /// <summary>
        /// The phone number as passed to the parser. Parsing may or may not have been successful.
        /// </summary>
        public string UnparsedInput { get; protected set; }

        /// <summary>
        /// Indicates whether the parsing was successful.
        /// </summary>
        public bool ParseSuccessful { get; protected set; }

        /// <summary>
        /// Extracts all numbers from a string.
        /// </summary>
        /// <param name="valueToParse">The input string.</param>
        /// <returns></returns>
        public static string GetDigits(string valueToParse) =>
            new string(valueToParse.Where(c => char.IsDigit(c)).ToArray());

        /// <summary>
        /// format the parsed phone number into a human/friendly readable format.
        /// </summary>
        /// <param name="localCulture">current region server culture. </param>
        /// <returns></returns>
        public string FormattedDisplay(CultureInfo culture, bool fullHideMask, bool enablePrivacyMask, string id, Serilog.ILogger incomingLogger)
        {
            // Stays empty unless a branch sets it; on any exception the method returns the raw
            // UnparsedInput instead.
            var retVal = string.Empty;
            // Every parsed part and flag is attached to the logger context, so each warning or
            // error below carries the full state of this number.
            var logger = incomingLogger
                .ForContext("culture", culture.Name)
                .ForContext("fullHideMask", fullHideMask)
                .ForContext("enablePrivacyMask", enablePrivacyMask)
                .ForContext("id", id)
                .ForContext("CountryCode", CountryCode)
                .ForContext("AreaCode", AreaCode)
                .ForContext("Prefix", Prefix)
                .ForContext("Suffix", Suffix)
                .ForContext("Extension", Extension)
                .ForContext("UnparsedInput", UnparsedInput)
                .ForContext("ParseSuccessful", ParseSuccessful)
                ;

            try
            {
                // Compares the exact culture name, so a culture such as en-GB or the invariant
                // culture takes the fallback branch.
                if (culture.Name == "en-US")
                {
                    try
                    {
                        // Full hiding shows a fixed pattern whatever the parsed parts are, except
                        // that blank input stays blank so an empty field does not show a
                        // placeholder number.
                        if (fullHideMask)
                        {
                            if (string.IsNullOrWhiteSpace(UnparsedInput))
                            {
                                retVal = string.Empty;
                            }
                            else
                            {
                                retVal = "(XXX) XXX-XXXX";
                            }
                        }
                        else
                        {
                            // Joins whatever parts are present; for example country 1, area 200,
                            // prefix 555, suffix 0142 and no extension give 1 (200) 555-0142.
                            var outputBuilder = new StringBuilder();

                            if (!string.IsNullOrWhiteSpace(this.CountryCode))
                            {
                                outputBuilder.Append($"{this.CountryCode} ");
                            }

                            if (!string.IsNullOrWhiteSpace(this.AreaCode))
                            {
                                outputBuilder.Append($"({this.AreaCode}) ");
                            }

                            if (!string.IsNullOrWhiteSpace(this.Prefix))
                            {
                                outputBuilder.Append($"{this.Prefix}-");
                            }

                            if (!string.IsNullOrWhiteSpace(this.Suffix))
                            {
                                outputBuilder.Append($"{this.Suffix}");
                            }

                            // The extension is appended exactly as ExtractExtension stored it,
                            // including any spacing that followed the marker in the input.
                            if (!string.IsNullOrWhiteSpace(this.Extension))
                            {
                                outputBuilder.Append($"ext. {this.Extension}");
                            }

                            // Trim removes the trailing space left when a spaced part ends the
                            // output, so an area code alone gives (200) without a trailing space.
                            retVal = outputBuilder.ToString().Trim();
                        }

                    }
                    catch (Exception ex)
                    {
                        // Rethrows after logging so the outer catch also logs and returns
                        // UnparsedInput.
                        logger.Error(ex, "Error formatting phone number using en-US logic.");
                        throw;
                    }
                }
                else
                {
                    //  Need to add region code and specialized format requirements.
                    //  As of today, no one has asked for any other format.
                    logger.Warning("No FormattedDisplay logic implemented for culture {cultureName}, proceeding using en-US culture", culture.Name);
                    // Recursing with en-US always takes the first branch, so this ends after one
                    // extra call; the already enriched logger is passed on.
                    var culture1 = new CultureInfo("en-US");
                    retVal = FormattedDisplay(culture1, fullHideMask, enablePrivacyMask, id, logger);
                }
            }
            catch (Exception ex)
            {

                // Any failure, including the rethrow above, ends here; the caller gets
                // UnparsedInput, or null if that was null, instead of an exception.
                logger.Error(ex, "Error formatting phone number");
                retVal = this.UnparsedInput;
            }

            return retVal;

        }


        /// <summary>
        /// format the parsed phone number into a human/friendly readable format.
        /// </summary>
        /// <param name="localCulture">current region server culture. </param>
        /// <returns></returns>
        public string FormattedDisplay(CultureInfo culture, bool fullHideMask, bool enablePrivacyMask, Shared.Api.Models.User.User user, Serilog.ILogger incomingLogger)
        {
            // Works like the id overload, but logs the user's logon name and, when
            // enablePrivacyMask is set, masks all but the last four characters for users outside
            // the unmask_phones group.
            var retVal = string.Empty;
            var logger = incomingLogger
                .ForContext("culture", culture.Name)
                .ForContext("fullHideMask", fullHideMask)
                .ForContext("enablePrivacyMask", enablePrivacyMask)
                .ForContext("username", user.LogonName)
                .ForContext("CountryCode", CountryCode)
                .ForContext("AreaCode", AreaCode)
                .ForContext("Prefix", Prefix)
                .ForContext("Suffix", Suffix)
                .ForContext("Extension", Extension)
                .ForContext("UnparsedInput", UnparsedInput)
                .ForContext("ParseSuccessful", ParseSuccessful)
                ;

            try
            {
                if (culture.Name == "en-US")
                {
                    try
                    {
                        // Full hiding is checked before the privacy mask, so it wins even for
                        // users in unmask_phones.
                        if (fullHideMask)
                        {
                            if (string.IsNullOrWhiteSpace(UnparsedInput))
                            {
                                retVal = string.Empty;
                            }
                            else
                            {
                                retVal = "(XXX) XXX-XXXX";
                            }
                        }
                        else
                        {
                            // With privacy masking on, only users holding a group named exactly
                            // unmask_phones fall through to the full number below.
                            if (enablePrivacyMask)
                            {
                                //Assume mask
                                if (!user.Groups.Any(x => x.Name == "unmask_phones"))
                                {
                                    if (string.IsNullOrWhiteSpace(UnparsedInput))
                                    {
                                        retVal = string.Empty;
                                    }
                                    else
                                    {
                                        // A successful parse requires a four-digit Suffix, so the
                                        // masked text ends in four digits, for example (XXX)
                                        // XXX-0142.
                                        if (this.ParseSuccessful)
                                        {
                                            retVal = "(XXX) XXX-" + Suffix;
                                        }
                                        else
                                        {
                                            // Unparsed input keeps its last four raw characters,
                                            // which may include non-digits; input of four
                                            // characters or fewer is shown unchanged.
                                            if (UnparsedInput.Length > 4)
                                            {
                                                var left = UnparsedInput.Substring(UnparsedInput.Length - 4);
                                                retVal = "(XXX) XXX-" + left;
                                            }
                                            else
                                            {
                                                retVal = UnparsedInput;
                                            }
                                        }
                                    }

                                    // Returns early so the masked text is not overwritten by the
                                    // full-number builder below.
                                    return retVal;
                                }
                            }

                            // Reached when masking is off or the user is in unmask_phones; builds
                            // the same full text as the other overload.
                            var outputBuilder = new StringBuilder();

                            if (!string.IsNullOrWhiteSpace(this.CountryCode))
                            {
                                outputBuilder.Append($"{this.CountryCode} ");
                            }

                            if (!string.IsNullOrWhiteSpace(this.AreaCode))
                            {
                                outputBuilder.Append($"({this.AreaCode}) ");
                            }

                            if (!string.IsNullOrWhiteSpace(this.Prefix))
                            {
                                outputBuilder.Append($"{this.Prefix}-");
                            }

                            if (!string.IsNullOrWhiteSpace(this.Suffix))
                            {
                                outputBuilder.Append($"{this.Suffix}");
                            }

                            if (!string.IsNullOrWhiteSpace(this.Extension))
                            {
                                outputBuilder.Append($"ext. {this.Extension}");
                            }

                            retVal = outputBuilder.ToString().Trim();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, "Error formatting phone number using en-US logic.");
                        throw;
                    }
                }
                else
                {
                    //  Need to add region code and specialized format requirements.
                    //  As of today, no one has asked for any other format.
                    logger.Warning("No FormattedDisplay logic implemented for culture {cultureName}, proceeding using en-US culture", culture.Name);
                    var culture1 = new CultureInfo("en-US");
                    retVal = FormattedDisplay(culture1, fullHideMask, enablePrivacyMask, user, logger);
                }
            }
            catch (Exception ex)
            {

                logger.Error(ex, "Error formatting phone number");
                // As in the other overload, any failure returns UnparsedInput rather than
                // throwing.
                retVal = this.UnparsedInput;
            }

            return retVal;

        }



        /// <summary>
        /// Fills the part properties from the input; exceptions are logged and swallowed, leaving
        /// whatever parts were set so far and ParseSuccessful false.
        /// </summary>
        protected void ParsePhoneNumberString(string input, CultureInfo culture, Serilog.ILogger incomingLogger)
        {
            var logger = incomingLogger.ForContext("input", input).ForContext("culture", culture.Name);
            try
            {
                // Reset first so a failure before the final check reports an unsuccessful parse.
                this.ParseSuccessful = false;

                // Only en-US parses; a null input throws at ToLower and ends in the outer catch
                // with every part left null.
                if (culture.Name == "en-US")
                {
                    try
                    {
                        //  Only need to remove the right most maximum four digits which make the phone number.

                        string phoneNumber = input.ToLower().Trim();

                        // Markers are tried longest first because shorter ones occur inside longer
                        // ones: trying x first on "extension 12" would keep "tension 12", and ext
                        // before ext. would leave the dot in the extension. Each step runs only
                        // while no extension has been found.
                        if (String.IsNullOrWhiteSpace(Extension))
                        {
                            Extension = ExtractExtension(ref phoneNumber, "extension");
                        }
                        if (String.IsNullOrWhiteSpace(Extension))
                        {
                            Extension = ExtractExtension(ref phoneNumber, "ext.");
                        }
                        if (String.IsNullOrWhiteSpace(Extension))
                        {
                            Extension = ExtractExtension(ref phoneNumber, "ext");
                        }
                        if (String.IsNullOrWhiteSpace(Extension))
                        {
                            Extension = ExtractExtension(ref phoneNumber, "x");
                        }
                        // For "home 2005550142" the first e is at index 3 with no digits before
                        // it, so it is skipped; for "2005550142 e7" the extension becomes 7.
                        if (String.IsNullOrWhiteSpace(Extension) && phoneNumber.Contains("e") && PhoneNumber.GetDigits(phoneNumber.Substring(0, phoneNumber.IndexOf("e"))).Length > 0)
                        {
                            // "e" is taken as a marker only when digits come before its first occurrence.
                            Extension = ExtractExtension(ref phoneNumber, "e");
                        }

                        // From here on only digits remain, so spaces, brackets, dashes, dots and
                        // letters are all dropped.
                        phoneNumber = PhoneNumber.GetDigits(phoneNumber);

                        {
                            // Parts are taken from the right: the 11 digits 12005550142 give
                            // suffix 0142, prefix 555, area code 200 and country code 1.
                            const int suffixLength = 4;
                            if (phoneNumber.Length > suffixLength)
                            {
                                var suffix = phoneNumber.Length - suffixLength;
                                this.Suffix = phoneNumber.Substring(suffix, suffixLength);
                                phoneNumber = phoneNumber.Substring(0, suffix);
                            }
                            else
                            {
                                // Four digits or fewer all become the suffix, and prefix, area
                                // code and country code end up as empty strings.
                                this.Suffix = phoneNumber;
                                phoneNumber = string.Empty;
                            }
                        }

                        {
                            const int prefixLength = 3;
                            if (phoneNumber.Length > prefixLength)
                            {
                                var prefix = phoneNumber.Length - prefixLength;
                                this.Prefix = phoneNumber.Substring(prefix, prefixLength);
                                phoneNumber = phoneNumber.Substring(0, prefix);
                            }
                            else
                            {
                                // A short remainder becomes a short prefix; for example 50142
                                // leaves 5 as the prefix, which fails the length check below.
                                this.Prefix = phoneNumber;
                                phoneNumber = string.Empty;
                            }
                        }

                        {
                            const int areaCodeLength = 3;
                            if (phoneNumber.Length > areaCodeLength)
                            {
                                var areaCode = phoneNumber.Length - areaCodeLength;
                                this.AreaCode = phoneNumber.Substring(areaCode, areaCodeLength);
                                phoneNumber = phoneNumber.Substring(0, areaCode);
                            }
                            else
                            {
                                // Ten digits leave exactly three here, so the area code takes them
                                // and the country code is empty.
                                this.AreaCode = phoneNumber;
                                phoneNumber = string.Empty;
                            }
                        }

                        // Whatever digits remain, of any length, become the country code; 13
                        // digits give a three-digit one.
                        this.CountryCode = phoneNumber;



                        // Success needs only a four-digit suffix and a three-digit prefix, so a
                        // seven-digit number with no area code still counts as parsed.
                        if (!string.IsNullOrWhiteSpace(Suffix) && !string.IsNullOrWhiteSpace(Prefix) && Suffix.Length == 4 && Prefix.Length == 3)
                        {
                            this.ParseSuccessful = true;
                        }

                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, "Error parsing phone number using en-US logic.");
                        // Rethrown so the outer catch logs it again and swallows it.
                        throw;
                    }
                }
                else
                {
                    //  Need to add region code and specialized parsing requirements.
                    //  As of today, no one has asked for any other format.
                    logger.Warning("No ParsePhoneNumber logic implemented for culture {cultureName}, proceeding using en-US culture", culture.Name);
                    var culture1 = new CultureInfo("en-US");
                    // Reruns the whole parse as en-US; the parts are set by that call, not this
                    // one.
                    ParsePhoneNumberString(input, culture1, logger);
                }
            }
            catch (Exception ex)
            {

                // Swallowed: the constructor completes, and callers must check ParseSuccessful.
                logger.Error(ex, "Error parsing phone number");
            }
        }

        /// <summary>
        /// Finds the first occurrence of the marker, returns everything after it untrimmed and cuts
        /// the number off at the marker; with no marker it returns an empty string and leaves the
        /// number unchanged.
        /// </summary>
        private string ExtractExtension(ref string phoneNumber, string extensionIdentifier)
        {
            var retVal = string.Empty;
            // Searches a lowercased copy but slices the original; the parser lowercases before
            // calling, so positions match.
            var ph1 = phoneNumber.ToLower();
            if (ph1.Contains(extensionIdentifier))
            {
                var j = ph1.IndexOf(extensionIdentifier);
                var x = j + extensionIdentifier.Length;
                // Text after the marker is kept as is, so "2005550142 ext. 7" yields " 7" with its
                // leading space.
                retVal = phoneNumber.Substring(x, phoneNumber.Length - x);
                phoneNumber =
                    phoneNumber.Substring(0, j);
            }
            return retVal;

        }



    }
    #endregion Parese, validate, and format phone number into human readable format.
}
