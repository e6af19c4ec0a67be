/*
 * A reply pair of success flag and server text, which CreateNewFromOldBririLorPage reads.
 */
namespace ObdeVio.DataContracts
{
    public class ReturnDataContract
    {
        public bool IfOkFromService { get; set; }
        public string ReturnAnswerFromService { get; set; }
    }
}
