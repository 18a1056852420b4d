/*
 * Builds a region tree from the bundled city plist. Each plist dict holds alternating key and
 * value elements, and the reader uses only the values. A string becomes the region's name, an
 * array becomes its children, and nested dicts are read recursively one level deeper. The nesting
 * depth becomes the region's RegionType by numeric value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace prilalix.Data
{
    public class RegionInfo
    {
        /// <summary>
        /// 区域名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 区域类型
        /// </summary>
        public RegionType Type { get; set; }

        /// <summary>
        /// 子区域
        /// </summary> 
        public List<RegionInfo> LowerLevelRegions { get; set; }
    }

    public class RegionInfoReader
    {
        private static RegionInfo ReadXElement(XElement element, int level)
        {
            RegionInfo regionInfo = new RegionInfo();

            //获取所有第2层的node
            var nodes = element.Elements();
            // Steps two elements at a time and reads the second of each pair, skipping the key
            // element.
            for (int i = 0; i < nodes.Count(); i += 2)
            {
                XElement node = nodes.ElementAt(i + 1);//数组

                if (node.Name == "string")
                {
                    string value = node.Value;
                    regionInfo.Name =  value;
                    // The depth is cast straight to the enum: a top-level dict gets 0, and the
                    // strings in its array get 1.
                    regionInfo.Type = (RegionType)level;
                }
                else if (node.Name == "array" && node.HasElements)//如果是数组类型，且有子节点
                {
                    // Only a non-empty array reaches here, so a region with an empty array, or a
                    // leaf string, keeps a null LowerLevelRegions rather than an empty list.
                    regionInfo.LowerLevelRegions = new List<RegionInfo>();

                    //循环第3层的node
                    foreach (XElement subNode in node.Elements())
                    {
                        RegionInfo ri = new RegionInfo();

                        if (subNode.Name == "string")
                        {
                            ri.Name = subNode.Value;
                            ri.Type = (RegionType)(level + 1);
                            regionInfo.LowerLevelRegions.Add(ri);
                        }
                        else if (subNode.Name == "dict")
                        {
                            regionInfo.LowerLevelRegions.Add(ReadXElement(subNode, level + 1));
                        }
                    }
                }
            }

            return regionInfo;
        }

        /// <summary>
        /// Reads each dict under plist/array as a top-level region at level 0.
        /// </summary>
        public static List<RegionInfo> LoadRegionData()
        {
            XDocument doc = XDocument.Load("Resources/city.plist");
            var dictElements = doc.Element("plist").Element("array").Elements("dict");

            List<RegionInfo> result = new List<RegionInfo>();

            RegionInfo ri;
            foreach (XElement element in dictElements)
            {
                ri = ReadXElement(element, 0);
                if (ri != null)
                {
                    result.Add(ri);
                }
            }

            return result;
        }
    }
}
