/*
 * Both methods pass the given string unchanged to the CSJDQ object's Write; the class keeps no
 * state.
 */
namespace AutoControl
{
    public class CsLight
    {
       
        public void Greenliang(CSJDQ _Jdq,string GreenUp)
        {
            _Jdq.Write(GreenUp);
        }
        public void Redliang(CSJDQ _Jdq, string RedUp)
        {
            _Jdq.Write(RedUp);
        }
    }
}
