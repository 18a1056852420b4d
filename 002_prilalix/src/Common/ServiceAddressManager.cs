/*
 * Resolves service URLs from an XML resource file that groups addresses by service name, address
 * type and server environment. Each static manager method creates a ServiceAddressReader for the
 * name of a ServiceAddrType value and asks it for a bare address or for an address joined with a
 * sub-page path. The reader fixes the environment once in its static constructor. For each lookup
 * it opens the file anew and walks forward to the Service with the matching Name, then to the
 * Address with the matching Type, then to the child element named after the environment.
 */
using System.IO;
using System.Xml;

namespace prilalix.Common
{
    public static class ServiceAddressManager
    {
        /// <summary>
        /// Same lookup as GetRemoteAddress, with the address type fixed to ProductWebPage; returns
        /// null when nothing matches.
        /// </summary>
        public static string GetProductPageUrlPrefix(ServiceAddrType srvAddrType)
        {
            ServiceAddressReader addrReader =
                new ServiceAddressReader(srvAddrType.ToString());
            return addrReader.ReadAddress("ProductWebPage");
        }

        /// <summary>
        /// Returns the current environment's ProductWebPage address with the sub-page path
        /// appended, or null when that environment has no address.
        /// </summary>
        public static string GetProductPageUrl(ServiceAddrType srvAddrType, string sub)
        {
            ServiceAddressReader addrReader = new ServiceAddressReader(srvAddrType.ToString());
            string pageAddr = addrReader.ReadFullUrl("ProductWebPage", sub);
            return pageAddr;
        }

        public static string GetRemoteAddress(ServiceAddrType type, string addType)
        {
            ServiceAddressReader addrReader = new ServiceAddressReader(type.ToString());
            return addrReader.ReadAddress(addType);
        }

        //获取服务地址加子页面的地址
        public static string GetUrlWithSubpage(ServiceAddrType type, string addType, string sub)
        {
            ServiceAddressReader addrReader = new ServiceAddressReader(type.ToString());
            return addrReader.ReadFullUrl(addType, sub);
        }
    }

    internal class ServiceAddressReader
    {
        private readonly string ConfigFilePath = "prilalix.Core/Resources/PrilalixProductUrl.xml";
        private readonly string ServiceTag = "Service";
        private readonly string AddressTag = "Address";
        private readonly string AddressTypeAttrTag = "Type";

        private readonly string SubPageTag = "SubPages";
        private readonly string PathAttributeTag = "Path";

        //服务器类型
        private static ServerType _serviceType;

        /// <summary>
        /// Compared with the Name attribute of each Service element.
        /// </summary>
        private string _servieName = null;

        /// <summary>
        /// Runs once before the type is first used, so the environment is fixed for the rest of the
        /// process.
        /// </summary>
        static ServiceAddressReader()
        {
            if (nbiz.provider.PrilalixCoreProvider.IsTestSever())
            {
                _serviceType = ServerType.Test;      //测试机器
            }
            else if (nbiz.provider.PrilalixCoreProvider.IsPreRelease())
            {
                _serviceType = ServerType.Prerelease;   //预发布机器
            }
            else
            {
                _serviceType = ServerType.Online;    //正式机器
            }
        }

        public ServiceAddressReader(string serviceName)
        {
            _servieName = serviceName;
        }

        /// <summary>
        /// Returns this service's address of the given type for the current environment, or null if
        /// none is found.
        /// </summary>
        public string ReadAddress(string addrType)
        {
            string addr = null;
            if (string.IsNullOrEmpty(addr))
            {
                addr = ReadServiceAddress(_serviceType, addrType);
            }
            return addr;
        }

        /// <summary>
        /// Scans forward only inside the Address element, up to its end tag, and takes the text of
        /// the first child named after the environment, expanding any %VAR% environment variable
        /// references.
        /// </summary>
        private string ReadServiceAddress(ServerType srvType, string addrType)
        {
            using (XmlReader reader = GetServiceRootReader())
            {
                string serviceName = null;
                // If no Address of this type exists, the reader is left at end of input, the loop
                // reads nothing and null is returned.
                MoveToAddressElement(reader, addrType);

                while (reader.Read())
                {
                    if (IsEndElement(reader, AddressTag))
                    {
                        break;
                    }

                    if (IsStartElement(reader, srvType.ToString()))
                    {
                        // Steps from the start tag onto its text node so ReadContentAsString
                        // returns the element's text.
                        reader.Read();
                        serviceName = System.Environment.ExpandEnvironmentVariables(reader.ReadContentAsString());
                        break;
                    }
                }
                return serviceName;
            }
        }

        public string ReadFullUrl(string addrType, string pageName)
        {
            string addr = null;
            if (string.IsNullOrEmpty(addr))
            {
                addr = ReadAddressWithSubpage(_serviceType, addrType, pageName);
            }
            return addr;
        }

        /// <summary>
        /// Unlike ReadServiceAddress, scanning goes on after the address is found, so a SubPages
        /// block before or after it inside the same Address is still seen. Example: address "A/"
        /// and a page whose Path is "p" give "A/p". A missing page leaves subpage null, and the
        /// bare address is returned.
        /// </summary>
        private string ReadAddressWithSubpage(ServerType srvType, string addrType, string pageName)
        {
            string serviceName = null;
            string subpage = null;
            using (XmlReader reader = GetServiceRootReader())
            {
                MoveToAddressElement(reader, addrType);

                while (reader.Read())
                {
                    //读取服务器名字
                    if (IsStartElement(reader, srvType.ToString()))
                    {
                        reader.Read();
                        serviceName = System.Environment.ExpandEnvironmentVariables(reader.ReadContentAsString());
                    }

                    if (IsStartElement(reader, SubPageTag))
                    {
                        bool done = false;
                        // Stops at the first element named pageName inside SubPages or at the
                        // SubPages end tag; done ends the inner loop after a match.
                        while (!done && reader.Read())
                        {
                            if (IsEndElement(reader, SubPageTag))
                            {
                                break;
                            }

                            if (IsStartElement(reader, pageName))
                            {
                                // Reads the Path attribute; if the element lacks it, subpage stays
                                // null.
                                subpage = reader.GetAttribute(PathAttributeTag);
                                done = true;
                                break;
                            }
                        }
                    }

                    ////address段落结束，地址定位完成
                    if (IsEndElement(reader, AddressTag))
                    {
                        break;
                    }
                }

                // Without an address for this environment there is no URL, even if a sub-page path
                // was found.
                if (string.IsNullOrEmpty(serviceName))
                {
                    return null;
                }

                //serviceName为"/"结尾返回正确的连接
                return serviceName + subpage;
            }
        }

        private bool IsStartElement(XmlReader reader, string elementName)
        {
            return reader.NodeType == XmlNodeType.Element && reader.Name == elementName;
        }

        private bool IsEndElement(XmlReader reader, string elementName)
        {
            return (reader.NodeType == XmlNodeType.EndElement && reader.Name == elementName);
        }

        /// <summary>
        /// Leaves the reader on the matching Address start tag, or at end of input when none
        /// matches. The search does not stop at the end of the current Service, so an Address of
        /// the same Type in a later service can be found.
        /// </summary>
        private void MoveToAddressElement(XmlReader reader, string addrType)
        {
            while (reader.Read())
            {
                if (IsStartElement(reader, AddressTag))
                {
                    string type = reader.GetAttribute(AddressTypeAttrTag);
                    if (type == addrType)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the resource file at a relative path and reads forward to the Service element
        /// whose Name equals this reader's service name. If none matches, the reader is returned at
        /// end of input. The caller owns the returned reader and must dispose it.
        /// </summary>
        private XmlReader GetServiceRootReader()
        {
            XmlReader reader = XmlReader.Create(ConfigFilePath);
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == ServiceTag)
                {
                    //read attribute Name
                    string strName = reader.GetAttribute("Name");
                    if (strName == _servieName)
                    {
                        reader.MoveToElement();
                        break;
                    }
                }
            }
            return reader;
        }
    }
}
