/*
 * Extends ABP's TenantConfiguration with domain, theme, expiry, activation, SSL and feature data.
 * GetDomainList splits Domain on commas without trimming, so "one, two" keeps a leading space on
 * "two".
 */
using System;
using System.Collections.Generic;
using Volo.Abp.MultiTenancy;

namespace MelbeLor.Shared.Models;

public class TenantInfoModel : TenantConfiguration
{
    public string Domain { get; set; }

    public string TenantName { get; set; }

    public string Theme { get; set; }

    public string TenantNumber { get; set; }

    public DateTime ExpiredDate { get; set; }

    public bool IsActive { get; set; }

    public bool? Ssl { get; set; }

    public List<string> FeatureList { get; set; } = new List<string>();

    public IEnumerable<string> GetDomainList()
    {
        return Domain.Split(",");
    }
}
