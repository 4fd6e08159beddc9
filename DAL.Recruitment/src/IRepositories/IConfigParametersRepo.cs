using DAL.Recruitment.Models;

namespace DAL.Recruitment.IRepositories
{
    public interface IConfigParametersRepo
    {
        /// <summary>
        /// The ConfigParameter rows whose keys are in the list.
        /// </summary>
        IEnumerable<ConfigParameterModel> GetConfigParameterByIdz(List<string> keys);
        /// <summary>
        /// The value stored under the key, or null when the key is missing.
        /// </summary>
        object GetConfigParameterValueByKey(string key);
    }
}
