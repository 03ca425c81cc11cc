/*
 * Reads a configuration section whose startServiceList element holds startService entries, each
 * naming a type and an assembly. The collection keys entries by their type value, so Get(string)
 * and Contains look entries up by type name, while Get(int) reads them by position.
 */
using System.Configuration;

namespace TorteRo.Common
{
    public class wsposInfoSection : ConfigurationSection
    {
        [ConfigurationPropertyAttribute("startServiceList")]
        public startServiceElementCollection startServiceCollection
        {
            get
            {
                startServiceElementCollection result = (startServiceElementCollection)base["startServiceList"];
                return result;
            }
        }
    }

   public class startServiceElement : ConfigurationElement
   {
       /// <summary>
       /// Required, and also the value the collection uses as each entry's key.
       /// </summary>
       [ConfigurationPropertyAttribute("type",IsRequired = true)]
       public string type
       {
           get           
           {
               return (string)base["type"];
           }
           set
           {
               base["type"] = value;
           }
       }

       [ConfigurationPropertyAttribute("assembly", IsRequired = true)]
       public string assembly
       {
           get
           {
               return (string)base["assembly"];
           }
           set
           {
               base["assembly"] = value;
           }
       }
   }

    public class startServiceElementCollection : ConfigurationElementCollection
    {
        public startServiceElementCollection()
        {
            // Renames the add tag, so entries are written as startService elements instead of add.
            AddElementName = "startService";
        }

        public startServiceElement Get(int index)
        {
            return (startServiceElement)BaseGet(index);
        }

        public startServiceElement Get(string name)
        {
            // Returns null for an unknown type name, which Contains turns into false.
            return BaseGet(name) as startServiceElement;
        }

        public bool Contains(string name)
        {
            return BaseGet(name) != null;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new startServiceElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            startServiceElement e = element as startServiceElement;
            return e.type;
        }
    }
}
