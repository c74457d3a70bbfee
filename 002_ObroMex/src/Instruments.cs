/*
 * InstrumentsPage accepts a page name and an instrument name; its body is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
namespace ObroMex
{
    class Instruments
    {
        public void InstrumentsPage(string pageName,string instrumentName)
        {
            
        }
    }
}
