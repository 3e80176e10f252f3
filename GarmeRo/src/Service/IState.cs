using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.State;

namespace GarmeRo.Service
{
    public delegate void StateDelegate(List<StateDTO> states, object error);

    /// <summary>
    /// Lists the states of a country.
    /// </summary>
    public interface IState
    {
        Task GetAllStates(String url, string countryISOCode, StateDelegate del);
    }
}
