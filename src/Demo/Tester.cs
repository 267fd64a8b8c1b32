/*
 * Passes HisMainBusiness.readCard through to demo callers, returning its code and output text
 * unchanged via a HisMainBusiness instance owned by each Tester.
 */
using System.Windows.Forms;

using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Variables;
using Newtonsoft.Json;
using System.Security.Cryptography;
using DordaVik.Common;

namespace DordaVik.Demo
{
    public class Tester
    {
  
        private HisMainBusiness hBus = new HisMainBusiness();
        
        public int readCard(out string outParam)
        {
            int ret = hBus.readCard(out outParam);
            return ret;
        }

    }
}
