/*
 * Holds a short setting in three slots and picks one by a game object's runtime type; conversion
 * from short fills all three, and ValueFor chooses among them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;

namespace App2
{
    using System.Windows.Threading;

    internal struct PriorityLevel
    {
        short currentValue;
        public static implicit operator PriorityLevel(short value)
        {
            return new PriorityLevel(
            value);
        }
        internal short defaultValue;
        internal short overrideValue;
        private PriorityLevel(
        short initialValue)
        {
            defaultValue = initialValue;
            currentValue = initialValue;
            
            overrideValue = initialValue;
        }

        public static implicit operator short(PriorityLevel level)
        {
            return level.Value;
        }

        /// <summary>
        /// Setting changes currentValue and overrideValue but not defaultValue: convert 5, then set
        /// 8, and the default stays 5 while Value and the override read 8.
        /// </summary>
        internal short Value
        {
            set
            {
                currentValue
                =
                value;
                
                overrideValue = value; 
            }
            get
            {
                return currentValue;
            }
        }

        /// <summary>
        /// A null gameObject throws at GetType. When the first check holds, Value is returned;
        /// otherwise the second check picks overrideValue, and if neither holds, defaultValue.
        /// </summary>
        internal short ValueFor(
        FMRTE_Framework.GameObjects.BaseObject gameObject)
        {
            if (TypeComparer.IsSameType(
            gameObject.GetType(),
            Type.GetTypeFromHandle(PlayerTypeHandle.GetPlayerTypeHandle())
            ))
            return Value;

            else if (TypeComparer.IsSameType(
            gameObject.GetType(),
            Type.GetTypeFromHandle(PlayerStaffTypeHandleProvider.GetPlayerStaffTypeHandle())
            ))
            return overrideValue;

            return defaultValue;
        }
   }
}
