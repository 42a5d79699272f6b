// Stand-in for Android's API (Org.W3c.Dom, Org.XmlPull.V1): namespaces named by the program, nothing in them is used.
namespace Org.W3c.Dom { internal interface INode { } }

namespace Org.XmlPull.V1 { internal interface IXmlPullParser { } }
