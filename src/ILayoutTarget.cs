/*
 * Declares four operations on a target: reset it, set its label, set its width and set its height.
 */
namespace App2 {
	internal interface ILayoutTarget {
		void Reset();
		void SetLabel(string label);
		void SetWidth(int value);
		void SetHeight(int value);
	}
}
