// Stand-in for the HIS services DordaVik calls on POST /his (codes 0511xxxx, 01040297,
// 0903xxxx). Each part of the class serves its codes through [Service]; any other code gets
// errorCode -1.
namespace Hosts
{
    partial class His : Iris
    {
        public His(Store db) : base(db)
        {
        }
    }
}
