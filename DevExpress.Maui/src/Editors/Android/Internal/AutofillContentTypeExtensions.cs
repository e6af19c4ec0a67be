/*
 * Maps the three autofill content-type enums to hint strings with switch expressions, one
 * extension method per enum. Each method returns emptyHint for None and for any value it does not
 * list, so callers always get a string and never an exception. Where the general and date enums
 * have matching members, they share strings, so AndroidBirthDate yields "birthDateFull" from
 * either method.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
    static class AutofillContentTypeExtensions {
        /// <summary>
        /// Shared "no hint" result for None and unlisted values; it is static but not readonly, so
        /// callers get whatever this field holds at call time.
        /// </summary>
        static string emptyHint = string.Empty;
        /// <summary>
        /// Most hints are the member name in camel case, but several are renamed: Name gives
        /// "personName", AddressCity gives "addressLocality", AddressState gives "addressRegion",
        /// OneTimeCode gives "smsOTPCode", AndroidAddress gives "postalAddress". Any member without
        /// an arm falls to the default and gives emptyHint.
        /// </summary>
        public static string ToAutofillHints(this AutofillContentType contentType) => contentType switch {
            AutofillContentType.None => emptyHint,
            AutofillContentType.Username => "username",
            AutofillContentType.EmailAddress => "emailAddress",
            AutofillContentType.CreditCardNumber => "creditCardNumber",

            AutofillContentType.Name => "personName",
            AutofillContentType.MiddleName => "personMiddleName",
            AutofillContentType.FamilyName => "personFamilyName",
            AutofillContentType.GivenName => "personGivenName",
            AutofillContentType.NamePrefix => "personNamePrefix",
            AutofillContentType.NameSuffix => "personNameSuffix",

            AutofillContentType.PhoneNumber => "phoneNumber",
            AutofillContentType.OneTimeCode => "smsOTPCode",
            AutofillContentType.PostalCode => "postalCode",
            AutofillContentType.AddressStreet => "streetAddress",
            AutofillContentType.AddressCity => "addressLocality",
            AutofillContentType.AddressState => "addressRegion",
            AutofillContentType.AddressCountry => "addressCountry",
            AutofillContentType.AndroidBirthDate => "birthDateFull",
            AutofillContentType.AndroidBirthDay => "birthDateDay",
            AutofillContentType.AndroidBirthMonth => "birthDateMonth",
            AutofillContentType.AndroidBirthYear => "birthDateYear",

            AutofillContentType.AndroidCreditCardExpirationDate => "creditCardExpirationDate",
            AutofillContentType.AndroidCreditCardExpirationDay => "creditCardExpirationDay",
            AutofillContentType.AndroidCreditCardExpirationMonth => "creditCardExpirationMonth",
            AutofillContentType.AndroidCreditCardExpirationYear => "creditCardExpirationYear",
            AutofillContentType.AndroidCreditCardSecurityCode => "creditCardSecurityCode",
            AutofillContentType.AndroidGender => "gender",
            AutofillContentType.AndroidNewUsername => "newUsername",
            AutofillContentType.AndroidMiddleNameInitial => "personMiddleInitial",
            AutofillContentType.AndroidPhoneCountryCode => "phoneCountryCode",
            AutofillContentType.AndroidPhoneNational => "phoneNational",
            AutofillContentType.AndroidPhoneNumberDevice => "phoneNumberDevice",
            AutofillContentType.AndroidAddress => "postalAddress",
            AutofillContentType.AndroidAddressExtendedAddress => "extendedAddress",
            AutofillContentType.AndroidAddressExtendedPostalCode => "extendedPostalCode",
            _ => emptyHint
        };


        /// <summary>
        /// Only Password produces a hint; None and any other value give emptyHint.
        /// </summary>
        public static string ToAutofillHints(this PasswordAutofillContentType contentType) => contentType switch {
            PasswordAutofillContentType.None => emptyHint,
            PasswordAutofillContentType.Password => "password",
            _ => emptyHint
        };

        /// <summary>
        /// Only the two full-date members map to hints; every other value gives emptyHint.
        /// </summary>
        public static string ToAutofillHints(this DateAutofillContentType contentType) => contentType switch {
            DateAutofillContentType.None => emptyHint,
            DateAutofillContentType.AndroidBirthDate => "birthDateFull",
            DateAutofillContentType.AndroidCreditCardExpirationDate => "creditCardExpirationDate",
            _ => emptyHint
        };
    }
}
