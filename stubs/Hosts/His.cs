// Stand-in for the HIS services DordaVik calls on POST /his (codes 0511xxxx, 01040297,
// 0903xxxx). No service is served yet; every code gets errorCode -1.
namespace Hosts
{
    class His : Iris
    {
        public His(Store db) : base(db)
        {
        }
    }
}
