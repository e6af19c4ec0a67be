/*
 * Plain data carrier of two message strings and the boolean Checker, which defaults to false.
 */
namespace ObdeVio.DataContracts
{
    public class PassBookResponse
    {
        public string Message { get; set; }
        public string MessageEn { get; set; }
        public bool Checker { get; set; }
    }
}
