// Stand-in for the cross-promotion wrapper (PromotSystem.PromotSystemManagers): promotion is off.
namespace PromotSystem
{
    public class PromotSystemManagers
    {
        static readonly PromotSystemManagers instance = new PromotSystemManagers();

        public bool enablePromot = false;

        public static PromotSystemManagers Instance()
        {
            return instance;
        }
    }
}
