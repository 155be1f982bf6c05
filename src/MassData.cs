using Mass.StaticData.Flag;
