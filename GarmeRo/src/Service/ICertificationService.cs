/*
 * Declares one task-returning request for all certifications from a given url, whose list or error
 * is passed to a CertificateDelegate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.Master;

namespace GarmeRo.Service
{
    public delegate void CertificateDelegate(List<Certification> certifications, object error);

    /// <summary>
    /// Lists the certifications.
    /// </summary>
    public interface ICertificationService
    {
        Task GetAllCertifications(String url, CertificateDelegate del);
    }
}
