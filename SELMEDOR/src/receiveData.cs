/*
 * Holds three public arrays, each null until a caller assigns it.
 */
using System.Windows.Forms;
using communication;
namespace SELMEDOR
{
    public class receiveData
    {
        public object[] objs = null;
        public int[] iDatas = null;
        public int[] iDatas2 = null;


    }
}
