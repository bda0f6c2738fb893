using System.Web.UI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Security.Permissions;
using QLTB.Services;

namespace QLTB.Web.Data
{
    /// <summary>
    /// Carries the input parameters and select arguments of one selection request, both stored as
    /// given without null checks. Cancel comes from CancelEventArgs.
    /// </summary>
    public class EntityDataSourceSelectingEventArgs : CancelEventArgs
    {
        IDictionary _inputParameters;
        DataSourceSelectArguments _arguments;

        public EntityDataSourceSelectingEventArgs(IDictionary inputParameters, DataSourceSelectArguments arguments)
        {
            this._inputParameters = inputParameters;
            this._arguments = arguments;
        }

        public IDictionary InputParameters
        {
            get
            {
                return _inputParameters;
            }
        }

        public DataSourceSelectArguments Arguments
        {
            get
            {
                return _arguments;
            }
        }
    }

}
