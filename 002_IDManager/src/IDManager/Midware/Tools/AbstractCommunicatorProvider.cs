/*
 * Makes the designer treat a type as UserControl by delegating to UserControl's own description
 * provider. It reports UserControl as the reflection type, and it creates a UserControl instead
 * whenever the requested type is abstract.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IDManager.Midware.Tools
{
    /// <summary>
    /// 将DD620 Communicator 转换为 UserControl 
    /// （解决 DD620Communicator Dock属性灰色无法操作的问题）
    /// </summary>
    public class AbstractCommunicatorProvider : TypeDescriptionProvider
    {
        public AbstractCommunicatorProvider() :
            base(TypeDescriptor.GetProvider(typeof(UserControl)))
        {
        }

        public override Type GetReflectionType(Type objectType, object instance)
        {
            return typeof(UserControl);
        }

        public override object CreateInstance(IServiceProvider provider,
                                              Type objectType, Type[] argTypes, object[] args)
        {
            // An abstract type cannot be instantiated, so the designer gets a UserControl in its
            // place; concrete types pass through unchanged.
            if (objectType.IsAbstract)
                objectType = typeof(UserControl);
            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
