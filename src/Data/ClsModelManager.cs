/*
 * Holds the model list and the per-model details loaded from it, and answers lookups by model name
 * or code prefix. ReadModelFile must run before ReadModelInfoFile, because the latter loads one
 * details file for each code in mModelList. FindModel, isMultiCircuit and FindMeasureItem search
 * only the details list, so they find nothing until ReadModelInfoFile has run. Load failures are
 * rethrown as ClsModelFileException or ClsModelInfoFileException, carrying only the original
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoltaRio.Util.ClsException;

namespace SoltaRio.Data
{
    public class ClsModelManager
    {
        private List<ClsModelData> mModelList;

        private List<ClsModelInfo> mModelInfoList;

        public ClsModelManager()
        {
            mModelList = new List<ClsModelData>();
            mModelInfoList = new List<ClsModelInfo>();
        }

        public void ReadModelFile()
        {
            try
            {
                //ファイルからまずモデルリストを取得
                var modelFile = new ClsModelFile();
                // mModelList is replaced only after Read succeeds, so on failure the previous list
                // is kept.
                mModelList = modelFile.Read(ClsConfig.ClsModelListFile.FilePath);
            }
            catch(Exception exe)
            {
                throw new ClsModelFileException(exe.Message);
            }
        }

        public void ReadModelInfoFile()
        {
            try
            {
                // The list is cleared first, so a failure partway through leaves only the models
                // loaded before it.
                mModelInfoList.Clear();

                //さらにモデルリストから各モデル個別のファイルを読み込んでモデルリストを作成する
                var mInfoFile = new ClsModelInfoFile();
                foreach (var mData in mModelList)
                {
                    // Each details path is derived from the model's code, and entries are added in
                    // model-list order.
                    var mDetailsPath = ClsConfig.ClsModelListDetailsFile.FilePath(mData.Code);
                    var mInfo = mInfoFile.Read(mDetailsPath);
                    mModelInfoList.Add(mInfo);
                }
            }
            catch(Exception exe)
            {
                throw new ClsModelInfoFileException(exe.Message);
            }

        }

        public bool isMultiCircuit(string model)
        {
            var info =  FindModel(model);
            if(info == null)
            {
                return false;
            }
            else
            {
                // Unknown models count as single-circuit. Otherwise the model is multi-circuit
                // when CircuitCount is above 1, where CircuitNum 0 and 99 both mean one.
                return info.CircuitCount > 1 ? true : false;
            }
        }


        public ClsModelInfo FindModel(string model)
        {

            if (string.IsNullOrEmpty(model))
            {
                return null;
            }

            // Null or empty names return null without searching. Names are compared
            // case-insensitively, and the first match wins.
            return mModelInfoList.FirstOrDefault(x => string.Compare(x.ModelName, model, true) == 0);

        }

        public ClsMeasureItem FindMeasureItem(string model, int itemID)
        {
            var info = FindModel(model);
            if (info == null)
            {
                return null;
            }

            // Returns null when either the model or the item ID is not found; the first item with
            // that ID wins.
            return info.MeasureItemList.FirstOrDefault(x => x.ID == itemID);
        }

        /// <summary>
        /// Infoファイルの名前からModelListの名前を探す（該当ファイルを検出する）
        /// </summary>
        /// <param name="codePrefix"></param>
        /// <returns></returns>
        /// 
        public List<ClsModelData> FindModelList(string codePrefix)
        {
            List<ClsModelData> modelListFound = new List<ClsModelData>(); ;
            ClsModelData modelDataFound = new ClsModelData();

            for (int i = 0; i < mModelList.Count; i++)
            {
                // Codes are matched by case-insensitive ordinal prefix, e.g. prefix ab matches
                // AB12, and an empty prefix matches every entry. The returned list holds the same
                // ClsModelData objects as mModelList.
                if (mModelList[i].Code.StartsWith(codePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    modelDataFound = mModelList[i];

                    //候補リストに追加
                    modelListFound.Add(modelDataFound);
                }
            }
            return modelListFound;

        }
    }

}
