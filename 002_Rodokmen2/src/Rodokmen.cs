using System;		// kvuli basic type
using System.Collections;	// for Hashtable
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;		// kvuli XMLWriter
using System.Xml.XPath;

namespace Rodokmen2
{
}
