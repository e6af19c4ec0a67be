namespace ValbeLix
{
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
        public Resource() : base()
        {
        }
    }
}
