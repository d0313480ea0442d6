/*
 * Data-contract class carrying two serializable string members: a cloud file name and a folder
 * company id.
 */
using System;
using System.Runtime.Serialization;

namespace Privivan.Cloud.Services.Contracts.Dtos
{
    [DataContract]
    public class DownloadDto
    {
        [DataMember]
        public String CloudFileName { get; set; }
        [DataMember]
        public String FolderCompanyId { get; set; }
    }
}
