/*
 * Declares a task-returning request for all certification types from a given url; unlike
 * ICertificationService, failures come back typed as Error rather than object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Master;

namespace GarmeRo.Service.Master
{
    public delegate void CertificationTypesDelegate(List<CertificationTypes> certificationTypes, Error error);

    /// <summary>
    /// Lists the certification types.
    /// </summary>
    public interface ICertificationTypeService
    {
        Task GetAllCertificationTypes(String url, CertificationTypesDelegate del);
    }
}
