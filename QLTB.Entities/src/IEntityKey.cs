using System.Collections.Generic;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// Our entity key interface
	/// </summary>
    public interface IEntityKey
    {
        /// <summary>
        /// Given a hashtable of values, create our entity key
        /// </summary>
        void Load(IDictionary values);

        /// <summary>
        /// Returns a hash table representing the primary key values
        /// </summary>
        /// <returns>The primary key values.</returns>
        IDictionary ToDictionary();
    }
}
