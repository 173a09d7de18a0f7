/*
 * PlayMaker action that, on entering its state, removes every element equal to the chosen value
 * from the array variable and then finishes at once. The array is rebuilt from a copied list
 * rather than edited in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.Array)]
	[Tooltip("Delete an item from a array.")]
	public class ArrayDeleteItem : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The Array Variable to use.")]
		public FsmArray array;

		[RequiredField]
		[MatchElementType("array")]
		[Tooltip("Item to add.")]
		public FsmVar value;

		public override void Reset()
		{
			array = null;
			value = null;
		}

		public override void OnEnter()
		{
			DoDeleteAt();

			Finish();
		}

		void DoDeleteAt()
		{
			// A null or empty array is left unchanged; OnEnter still finishes the action.
			if (array == null || array.Length == 0)
			{
				return;
			}
            
			// Equals here is the static object.Equals, so null entries match a null value, and
			// each element's own Equals decides the rest.
			List<object> objList = new List<object>(array.Values);
		    // All matching entries are removed, not only the first.
		    objList.RemoveAll(item => Equals(item, value.GetValue()));
			array.Values = objList.ToArray();
        }
	}
}
