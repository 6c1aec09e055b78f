/*
 * Stores product descriptions in the DictionaryBase store, keyed by ProductName, and also in the
 * InsertOrder list, so Add and Remove must update both. The lookup methods scan the stored values
 * in hash-table order. They match a name against ProductName, NodeClassName or
 * SecondaryClassNames, or match NodeClassID, and return the first hit or a fixed fallback. Each of
 * the three ordered views builds a fresh enumerator for each foreach. That enumerator copies the
 * products and then sorts them by name or ID, or copies InsertOrder unchanged.
 */
using System;
using System.Collections;					// For IDictionary
using System.Collections.Generic;
using System.Linq;


namespace Foundation.Interfaces
{
	public class ProductInfoCollection : DictionaryBase, IDisposable
	{
		/// <summary>
		/// Lists the dictionary's values in the order they were first added. The Insertion view
		/// reads this list because the hash table keeps no order.
		/// </summary>
		internal ArrayList			InsertOrder;

        public ProductInfoCollection()
        {
			InsertOrder		= new ArrayList();
			Dictionary.Clear();
        }

		public void Add( IProductInfo pi )
		{
			// A later product with the same ProductName is ignored, so the first one stays and
			// keeps its insertion position.
			if ( Dictionary.Contains(pi.ProductName) )
				return;											// Don't add duplicates
			
			Dictionary[pi.ProductName]	= pi;
			InsertOrder.Add( pi );
		}

		public bool Contains( string productName )
		{
			return Dictionary.Contains(productName);
		}

		/// <summary>
		/// Removes the product from the dictionary and from InsertOrder.
		/// </summary>
		public void Remove( string productName )
		{
			if ( Dictionary.Contains(productName) )
			{
				// The stored instance is fetched first and removed from InsertOrder with
				// ArrayList.Remove, which matches by Equals. A name that is not present changes
				// nothing.
				InsertOrder.Remove( Dictionary[productName] );
				Dictionary.Remove(productName);
			}
		}


		public IProductInfo this[string productName]
		{
			get
			{
				// Returns null for a missing name, because the hash table's indexer returns null
				// rather than throwing.
				return (IProductInfo)Dictionary[productName];
			}
		}

		public ICollection Keys
		{
			get
			{
				// Keys and values come back in hash-table order, not insertion order.
				// InsertOrderedCollection gives insertion order.
				return Dictionary.Keys;
			}
		}

		public ICollection Collection
		{
			get
			{
				return Dictionary.Values;
			}
		}

		public IEnumerable NameOrderedCollection
		{
			get
			{
				return new SortedCollection(this,SortOrder.Name);
			}
		}

		public IEnumerable IDOrderedCollection
		{
			get
			{
				return new SortedCollection(this,SortOrder.ID);
			}
		}

		public IEnumerable InsertOrderedCollection
		{
			get
			{
				return new SortedCollection(this,SortOrder.Insertion);
			}
		}

		#region IDisposable Members


		public virtual void Dispose()
		{
			Dictionary.Clear();
		}

		#endregion

        /// <summary>
        /// Return the version string of the dll for a given product (root model class)
        /// </summary>
        public string FindDLLVersionForProduct(string productName)
        {
            // This value is returned when nothing matches. Products are visited in hash order, and
            // the first product matching by any of its names supplies the version.
            string tmpStr = "0.0.0.0";      // Default if not found

            foreach (IProductInfo pi in this.Collection)
            {
                if ((productName == pi.ProductName) || (productName == pi.NodeClassName))
                {
                    tmpStr = pi.VersionString;
                    break;
                }
                else if (pi.SecondaryClassNames != null && pi.SecondaryClassNames.Length > 0)
                {
                    foreach (string str in pi.SecondaryClassNames)
                    {
                        if (str == productName)
                        {
                            return pi.VersionString;
                        }
                    }
                }
            }

            return tmpStr;
        }

        public IProductInfo FindProductClassName(string productName)
        {
            // The application's own name always maps to null, even if a product carries that name.
            if (productName == TeltaNexStrings.APP_NAME)
                return null;

            foreach (IProductInfo pi in this.Collection)
            {
                // For each product, NodeClassName is checked first, then ProductName, then each of
                // SecondaryClassNames. The first product matching any of them is returned.
                if (pi.NodeClassName == productName)
                {
                    return pi;
                }
                else if (pi.ProductName == productName)
                {
                    return pi;
                }
                else if (pi.SecondaryClassNames != null && pi.SecondaryClassNames.Length > 0)
                {
                    foreach (string pname in pi.SecondaryClassNames)
                    {
                        if (pname == productName)
                        {
                            return pi;
                        }
                    }
                }
            }

            return null;
        }

        #region GUID/ID/ClassName Conversions

		/// <summary>
		/// Finds the device class ID based on the device class name
		/// </summary>
		/// <param name="className"></param>
		public ushort GetClassIDFromClassName(string className)
		{
			foreach (IProductInfo pi in this.Collection)
			{
                if (pi.NodeClassName == className) return pi.NodeClassID;
			}

			// 0 means no product has this NodeClassName.
			return 0;
		}

		public IProductInfo GetProdInfoFromClassName(string className)
		{
			foreach (IProductInfo pi in this.Collection)
			{
				if (pi.NodeClassName.Equals(className))
					return pi;
			}

			return null;
		}

		/// <summary>
		/// Finds the device class name based on the device class ID
		/// </summary>
		/// <param name="classId"></param>
		public string GetClassNameFromClassID(ushort classId)
		{
			foreach (IProductInfo pi in this.Collection)
			{
                if (pi.NodeClassID == classId)
                    return pi.NodeClassName;
			}

            // Fallback text when no product has this ID. It comes back as an ordinary string, like
            // a real class name.
            return "Unknown Device";
		}

		#endregion

		#region Sorting Classes/Containers

		private enum SortOrder : byte
		{
			Name,
			ID,
			Insertion
		};

		/// <summary>
		/// Implements IEnumerator to allow iteration through collection
		/// </summary>
		private class SortedList : IEnumerator
		{
			private ArrayList	SortedProducts;			// Enumerator does it's own sorting here
			/// <summary>
			/// -1 means before the first item. Current returns null there, and the first MoveNext
			/// moves to 0.
			/// </summary>
			private	int			pos			= -1;

			public SortedList( ProductInfoCollection productCollection, SortOrder So)
			{
				SortedProducts	= new ArrayList();

				if (So == SortOrder.Insertion)
				{
					foreach(IProductInfo pi in productCollection.InsertOrder)	// Do this to preserve insert order
						SortedProducts.Add(pi);
				}
				else
				{
					foreach(IProductInfo pi in productCollection.Collection)	// Do this then sort the list below
						SortedProducts.Add(pi);

					IComparer c;

					switch (So)
					{
						case SortOrder.Name:
							c =  new NameOrderClass();
							break;

						// Any order other than Name sorts by NodeClassID. Insertion never reaches
						// this switch.
						default: //	case SortOrder.ID:
							c =  new IdOrderClass();
							break;
					}

					// ArrayList.Sort is not stable, so products with equal names or IDs may come
					// out in any order.
					SortedProducts.Sort(c);
				}
			}

			#region IEnumerator Members


			public void Reset()
			{
				pos = -1;
			}

			public object Current
			{
				get
				{	
					if (pos==-1) return null;
					return SortedProducts[pos];
				}
			}

			public bool MoveNext()
			{
				// With 3 products, pos goes 0, 1, 2. At pos 2, the test 2+1 < 3 fails, so MoveNext
				// returns false and Current stays on the last item.
				if (pos+1 < SortedProducts.Count)
				{
					pos++;
					return true;
				}
				else return false;
			}

			#endregion

		}

		private class SortedCollection : IEnumerable
		{
			private ProductInfoCollection _SVCollection;
			private SortOrder			  _So;

			public SortedCollection(ProductInfoCollection SVCollection, SortOrder so)
			{
				_SVCollection = SVCollection;
				_So			  = so;
			}

			#region IEnumerable Members
	
			/// <summary>
			/// Each foreach builds a new snapshot when enumeration starts. Products added or
			/// removed later do not affect a snapshot already being enumerated.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new SortedList(_SVCollection, _So);
			}

			#endregion
		}

		public class NameOrderClass : IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
				// String.Compare uses the current culture, so name order can differ between
				// culture settings.
				return String.Compare(((IProductInfo)x).ProductName,((IProductInfo)y).ProductName);
			}
		}

		public class IdOrderClass : IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
                // Compares the ushort IDs numerically, so ID 2 sorts before ID 10.
                return ((IProductInfo)x).NodeClassID.CompareTo(((IProductInfo)y).NodeClassID);
			}
		}

		#endregion

    }



}
