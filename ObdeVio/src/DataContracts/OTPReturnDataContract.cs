/*
 * Holds a success flag, two answer strings, a mobile string and an integer OTP, with no logic.
 */
namespace ObdeVio.DataContracts
{
    public class OTPReturnDataContract
    {
        public bool IfOkFromService { get; set; }
        public string ReturnAnswerFromService { get; set; }
        public string MobileValidate { get; set; }
        public int OTP { get; set; }
        public string ReturnAnswerFromServiceEn { get; set; }
    }
}
